/*
 * Draws a start menu with Unity's immediate-mode GUI and, on request, a profile-selection overlay
 * on top of it. Setting ShowWindow lays out every rectangle from the current screen size and loads
 * the overlay backdrop. OnGUI then has to run on each GUI event, because buttons exist only while
 * it draws them and a click is reported on the same call. Every play and scene button runs one
 * sequence: hide the menu, fix the profile name, create its account save, lift the Inventory
 * object and load the scene the save reports, falling back to the button's own scene. Setting
 * SelectWindow opens the overlay and reloads the profile names it lists.
 */
using UnityEngine;
using System.IO;
using static CoreGame;
using System.Collections.Generic;
/// <summary>
/// A plain class, not a MonoBehaviour, so Unity calls none of its methods by itself. An owner has
/// to set ShowWindow and then forward its own GUI events to OnGUI for anything to appear.
/// </summary>
public class StartWindow
{
    /// <summary>
    /// Screen centre in pixels, found by integer halving in CalculationCoolrdinat. The main-menu
    /// column and the overlay are both placed relative to it.
    /// </summary>
    int X, Y;
    /// <summary>
    /// Top-left corner of the 400x200 profile overlay, set 200 left and 100 up from the centre so
    /// the overlay sits centred on X, Y.
    /// </summary>
    int sX, sY;
    /// <summary>
    /// Each main-menu rectangle is 100x40 and lies just left of the centre line. They are stacked
    /// 50 pixels apart, which leaves a 10-pixel gap between buttons.
    /// </summary>
    Rect btnPlayGame;
    string textPlayGame;
    Rect btnOptions;
    string textOptions;
    Rect btnExit;
    string textExit;

    /// <summary>
    /// Backdrop painted under the overlay. It is reloaded from Resources every time ShowWindow is
    /// set, whichever value is assigned.
    /// </summary>
    Texture background;
    Rect btnCreateProfile;
    string textCreateProfile;

    /// <summary>
    /// Backing flags for the two properties. OnGUI reads selectWindow directly, so the profile list
    /// is refreshed only when the SelectWindow setter runs, never on a read.
    /// </summary>
    bool showWindow;
    bool selectWindow;

    /// <summary>
    /// Area of the overlay, in the same screen coordinates as the buttons. It also serves as the
    /// hit region that switches the main buttons off while the mouse is over the overlay.
    /// </summary>
    private Rect boxSelectProfile;
    /// <summary>
    /// Exactly five slot rectangles after each layout pass, one per profile button. A slot is drawn
    /// only if a matching name exists in textProfiles.
    /// </summary>
    List<Rect> posProfiles = new List<Rect>();
    /// <summary>
    /// Names shown in the overlay slots, index for index with posProfiles. The list is replaced
    /// whenever SelectWindow is set.
    /// </summary>
    private List<string> textProfiles = new List<string>();
    private Rect btnCreate;
    private string textbtnCreate;

    private Rect btnOk;
    private string textbtnOk;
    private Rect btnDelete;
    private string textbtnDelete;
    private Rect btnSelectExit;
    private string textbtnSelectExit;

    /// <summary>
    /// Assigning either true or false recomputes the whole layout from Screen.width and
    /// Screen.height at that moment and reloads the backdrop. The layout therefore does not follow
    /// a later screen resize until the property is set again.
    /// </summary>
    public bool ShowWindow
    {
        get { return showWindow; }
        set
        {
            showWindow = value;
            CalculationCoolrdinat();
            background = (Texture)Resources.Load("Texture/background");
        }
    }

    /// <summary>
    /// Private, so only this class can open the overlay. The setter pulls names from
    /// Profile.GetListProfile, so the slots show the profiles as they stood when the overlay was
    /// opened.
    /// </summary>
    bool SelectWindow
    {
        get { return selectWindow; }
        set
        {
            selectWindow = value; 
            textProfiles = Profile.GetListProfile();
        }
        
    }
	void Start ()
    {
	
	}
	
	void Update ()
    {
	
	}
    /// <summary>
    /// Draws and handles input in a single pass. With Unity's immediate-mode GUI this runs several
    /// times per frame, once for each layout, repaint and input event. GUI.Button returns true only
    /// on the event that completes a click, so each action body runs once per click. Nothing is
    /// drawn while ShowWindow is false.
    /// </summary>
    public void OnGUI()
    {
        if (ShowWindow)
        {
            // While the overlay is open and the mouse is inside it, every main button drawn before
            // the reset below is disabled, so a click on the overlay cannot trigger the button
            // underneath. Example: on a 1920x1080 screen the overlay spans x 760..1160 and y
            // 440..640. That area covers the whole Play/Options/Select/Exit column at x 860..960,
            // so hovering there disables the column.
            GUI.enabled = !(selectWindow && boxSelectProfile.Contains(Event.current.mousePosition));
            // Starts the game with the fixed profile. The same sequence is repeated below for
            // every scene button.
            if (GUI.Button(btnPlayGame, "Play Game"))
            {
                // Going through the property also recomputes the layout. The remaining buttons are
                // still drawn in this pass, because the ShowWindow check has already been made.
                ShowWindow = false;
                // The name has to be set before CreateAccountSave, which receives it as its
                // argument.
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                // GameObject.Find returns null when no active object named Inventory exists, and
                // the next line would then throw. An active Inventory object is therefore required
                // before any play button is clicked.
                var t = GameObject.Find("Inventory").transform;
                // Raises the object by 3 world units on y and keeps x and z. Each click adds
                // another 3, so two clicks before the level changes would lift it by 6.
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                // The scene recorded in the save takes priority. Only a null result or "MainMenu"
                // makes the code fall back to the literal scene named on the button.
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene");
            }
            if (GUI.Button(btnOptions, "Options"))
            {
            }
            // Uses the property rather than the field, so the profile names are reloaded every
            // time the overlay is opened.
            if (GUI.Button(btnCreateProfile, "Select Profile"))
            {
                SelectWindow = true;
            }
            if (GUI.Button(btnExit, "Exit"))
            {
                // Application.Quit closes a built player. In the Unity editor the call is ignored.
                Application.Quit();
            }
            // The scene buttons form a grid of 60x20 cells, eleven per row. Cell x is 60 times the
            // column and cell y is 20 times the row, so this first row runs from x 0 to x 600.
            if (GUI.Button(new Rect(0, 0, 60, 20), "scene"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene");
            }
            // Like every grid button, this one loads its own scene only when the save reports no
            // scene or "MainMenu". Example: if CurrentScenes returns "scene05", clicking here
            // loads scene05, not scene01.
            if (GUI.Button(new Rect(60, 0, 60, 20), "scene01"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene01");
            }
            if (GUI.Button(new Rect(120, 0, 60, 20), "scene02"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene02");
            }
            if (GUI.Button(new Rect(180, 0, 60, 20), "scene03"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene03");
            }
            if (GUI.Button(new Rect(240, 0, 60, 20), "scene04"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene04");
            }
            if (GUI.Button(new Rect(300, 0, 60, 20), "scene05"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene05");
            }
            if (GUI.Button(new Rect(360, 0, 60, 20), "scene06"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene06");
            }
            if (GUI.Button(new Rect(420, 0, 60, 20), "scene07"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene07");
            }
            if (GUI.Button(new Rect(480, 0, 60, 20), "scene08"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene08");
            }
            if (GUI.Button(new Rect(540, 0, 60, 20), "scene09"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene09");
            }
            // Last cell of the first row, at column 10 (x = 600). The next button wraps back to x
            // 0.
            if (GUI.Button(new Rect(600, 0, 60, 20), "scene10"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene10");
            }
            // Second row of the grid at y 20, holding scene11 through scene21.
            if (GUI.Button(new Rect(0, 20, 60, 20), "scene11"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                // Same null-or-MainMenu test as the other buttons.
                if (mm != null && mm!= "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene11");
            }
            if (GUI.Button(new Rect(60, 20, 60, 20), "scene12"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene12");
            }
            if (GUI.Button(new Rect(120, 20, 60, 20), "scene13"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene13");
            }
            if (GUI.Button(new Rect(180, 20, 60, 20), "scene14"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene14");
            }
            if (GUI.Button(new Rect(240, 20, 60, 20), "scene15"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene15");
            }
            if (GUI.Button(new Rect(300, 20, 60, 20), "scene16"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene16");
            }
            if (GUI.Button(new Rect(360, 20, 60, 20), "scene17"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene17");
            }
            if (GUI.Button(new Rect(420, 20, 60, 20), "scene18"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene18");
            }
            if (GUI.Button(new Rect(480, 20, 60, 20), "scene19"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene19");
            }
            if (GUI.Button(new Rect(540, 20, 60, 20), "scene20"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene20");
            }
            if (GUI.Button(new Rect(600, 20, 60, 20), "scene21"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene21");
            }
            // Third row at y 40, holding scene22 through scene32.
            if (GUI.Button(new Rect(0, 40, 60, 20), "scene22"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene22");
            }
            if (GUI.Button(new Rect(60, 40, 60, 20), "scene23"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene23");
            }
            if (GUI.Button(new Rect(120, 40, 60, 20), "scene24"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene24");
            }
            if (GUI.Button(new Rect(180, 40, 60, 20), "scene25"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene25");
            }
            if (GUI.Button(new Rect(240, 40, 60, 20), "scene26"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene26");
            }
            if (GUI.Button(new Rect(300, 40, 60, 20), "scene27"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene27");
            }
            if (GUI.Button(new Rect(360, 40, 60, 20), "scene28"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene28");
            }
            if (GUI.Button(new Rect(420, 40, 60, 20), "scene29"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene29");
            }
            if (GUI.Button(new Rect(480, 40, 60, 20), "scene30"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene30");
            }
            if (GUI.Button(new Rect(540, 40, 60, 20), "scene31"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene31");
            }
            // Column 10 of the third row, the last full row of eleven cells.
            if (GUI.Button(new Rect(600, 40, 60, 20), "scene32"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene32");
            }
            // Fourth row at y 60. It holds only six cells, scene33 through scene38, ending at x
            // 300.
            if (GUI.Button(new Rect(0, 60, 60, 20), "scene33"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene33");
            }
            if (GUI.Button(new Rect(60, 60, 60, 20), "scene34"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene34");
            }
            if (GUI.Button(new Rect(120, 60, 60, 20), "scene35"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene35");
            }
            if (GUI.Button(new Rect(180, 60, 60, 20), "scene36"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene36");
            }
            if (GUI.Button(new Rect(240, 60, 60, 20), "scene37"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene37");
            }
            if (GUI.Button(new Rect(300, 60, 60, 20), "scene38"))
            {
                ShowWindow = false;
                Profile.CurrentName = "Profile_1";
                CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
                var t = GameObject.Find("Inventory").transform;
                t.transform.position = new Vector3(t.position.x, t.position.y + 3, t.position.z);
                var mm = CoreGame.SaveProfile.CurrentScenes();
                if (mm != null && mm != "MainMenu")
                    Application.LoadLevel(mm);
                else
                    Application.LoadLevel("scene38");
            }
            // A larger 100x60 button placed below the grid, whose lowest row ends at y 80. It is
            // not part of the play sequence and leaves the menu open.
            if (GUI.Button(new Rect(0, 100, 100, 60), "ClearSave"))
            {
                // The relative path is resolved against the process working directory. File.Delete
                // does nothing when the file is absent, but it throws if the Save directory itself
                // does not exist.
                File.Delete("Save/Profile_1.ws");
            }
            // Re-enables the GUI before the overlay is drawn. Without this reset the overlay's own
            // buttons would inherit the disabled state whenever the mouse is over them.
            GUI.enabled = true;
            // The overlay is drawn after the main menu, so it paints on top of it.
            if (selectWindow)
            {
                // Paints the backdrop over the full overlay area loaded in the ShowWindow setter.
                GUI.DrawTexture(boxSelectProfile, background);
                if (GUI.Button(btnCreate, "Create"))
                {
                    // Adds a profile under a fixed name. textProfiles is not reloaded here, so the
                    // new entry appears in the slots only after SelectWindow is set again.
                    Profile.AddProfile("1234");
                }
                if (GUI.Button(btnDelete, "Delete"))
                {
                    // Removes the profile with a fixed name. As with Create, the slots keep
                    // showing the old list until SelectWindow is set again.
                    Profile.DeleteUser("123");
                }
                if (GUI.Button(btnSelectExit, "Edit"))
                {
                    
                }
                if (GUI.Button(btnOk, "OK"))
                {
                    
                }
                // Walks the five slots and draws a button only where a name exists. Example: with
                // 3 names, slots 0 to 2 are drawn and 3 to 4 stay empty. With 7 names, only the
                // first five are shown.
                for (int i = 0; i < posProfiles.Count; i++)
                {
                    if (textProfiles.Count > i)
                    if (GUI.Button(posProfiles[i], textProfiles[i]))
                    {
                    }  
                }
            }
        }
    }
    /// <summary>
    /// Rebuilds every rectangle from the current screen size. It runs from the ShowWindow setter
    /// only, so it has to run before the first OnGUI draw or all rectangles stay at zero size.
    /// Example on 1920x1080: X=960, Y=540, sX=760, sY=440. The main column sits at x 860 with tops
    /// at y 440, 490, 540 and 590. The overlay covers 760..1160 by 440..640.
    /// </summary>
    void CalculationCoolrdinat()
    {
        // Integer division drops the odd pixel. A 1921-pixel-wide screen still gives X=960.
        X = Screen.width/2;
        Y = Screen.height/2;
        sX = X - 200; sY = Y - 100;
      
        // Offsets of -100, -50, 0 and +50 from Y place the first button's top 100 pixels above
        // centre and the last button's bottom 90 pixels below it.
        btnPlayGame = new Rect(X - 100, Y - 100, 100, 40);
        btnOptions = new Rect(X - 100, Y - 50, 100, 40);
        btnCreateProfile = new Rect(X - 100, Y , 100, 40);
        btnExit = new Rect(X - 100, Y +50, 100, 40);
        boxSelectProfile = new Rect(sX, sY, 400, 200);
        // The overlay's action buttons sit in two columns (offset 50 and 250) and two rows (offset
        // 150 and 175). Each is 20 high, so the lower row ends at offset 195, inside the 200-pixel
        // box.
        btnCreate =  new Rect(sX + 50, sY+150 , 100, 20);
        btnOk = new Rect(sX + 50, sY + 175, 100, 20);
        btnDelete = new Rect(sX + 250, sY + 150, 100, 20);
        btnSelectExit = new Rect(sX + 250, sY + 175, 100, 20);
        // Clearing is required because this method runs on every ShowWindow assignment. Without
        // it, each call would append five more rectangles and the slot loop in OnGUI would grow
        // with them.
        posProfiles.Clear();
        for (int i = 0; i < 5; i++)
        {
            // Each slot is 200 wide, centred in the 400-wide overlay at sX+100. Slot tops sit 30
            // pixels apart starting at offset 20, so i = 0..4 gives y offsets 20, 50, 80, 110 and
            // 140.
            posProfiles.Add(new Rect(sX+100, sY + 20 + (i*30), 200, 30));

        }
    }

}
