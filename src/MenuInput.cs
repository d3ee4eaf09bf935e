/*
 * Shows a fading modal window that either reads a new profile name or confirms deleting the
 * current profile. Open stores the mode and sets ShowWindow, which clears the typed text, reloads
 * the localized strings and layout, and starts a fade. OnGUI handles keys and buttons once Enabled
 * is set at the end of the fade-in. A rejected name is handed to MenuExit's notice and an accepted
 * one returns to MainMenu; deleting returns to SelectProfileMenu.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System;


   

public class MenuInput : MonoBehaviour 
{

    public enum TypeWindow { CreatePlayer, Delete }

    protected TypeWindow TW;
    protected string stringToEdit = string.Empty;
    protected Rect back;

    protected Rect FullBack;
    protected Rect AddRect;
    protected Rect CentrBtnRect;
    protected Rect CanselRect;
    protected Rect TextRect;
    protected Rect TextFieldRect;
    protected Rect CaptionPosition;
    protected Vector3 scale;

    protected Texture2D backText;
    protected Texture2D fullBackTex;

    protected string Add;
    protected string Cansel;
    protected string Text;
    protected string CaptionText;
    protected string DeleteText;
    protected string CaptionDelete;
    protected string Yes;
    protected string No;


    /// <summary>
    /// Static handle assigned in Start; MenuExit uses it to reopen this window after its notice.
    /// </summary>
    public  static MenuInput MI;
    protected bool showWindow;
    protected bool Enabled;
    float alpha;

    protected bool ShowWindow
    {
        get
        {
            return showWindow;
        }
        // Calculation runs on close as well as open, so any typed name is discarded either way.
        set
        {
            print("Menu Input"+value);
            Calculation();
            if (value)
                StartCoroutine(Show());
            else
                StartCoroutine(Hide());
        }
    }

    public void Open(TypeWindow tw)
    {
        TW = tw;
        ShowWindow = true;
    }

    public void Close()
    {
        ShowWindow = false;
    }

    protected virtual void Start()
    {
        MI = this;
        backText = Resources.Load("Menu/ConfirmProfile/confirm_background") as Texture2D;
        fullBackTex = Resources.Load("GUI_materials/black") as Texture2D;
    }
    
    protected virtual void Calculation()
    {
        stringToEdit = string.Empty;
        Add = CoreGame.WRX.GetStringByID("Ok");
        Yes = CoreGame.WRX.GetStringByID("Yes");
        No = CoreGame.WRX.GetStringByID("No");
        Cansel = CoreGame.WRX.GetStringByID("Cansel");
        Text = CoreGame.WRX.GetStringByID("InputName");
        CaptionText = CoreGame.WRX.GetStringByID("ConfirmProfile");
        DeleteText = CoreGame.WRX.GetStringByID("DeleteText");
        CaptionDelete =CoreGame.WRX.GetStringByID("DeleteProfile");

        FullBack = new Rect(0, 0, 1920, 1080);
        back = new Rect(430, 200, 514, 372);
        AddRect = new Rect(455, 445, 224, 108);
        CanselRect = new Rect(695, 445, 224, 108);
        TextRect = new Rect(580, 315, 210, 50);
        TextFieldRect = new Rect(557, 353, 265, 76);
        CaptionPosition = new Rect(575, 235, 230, 40);
       

        CentrBtnRect = new Rect(575, 445, 224, 108);
    }

    public void SetActive(bool state)
    {
        if (state == true)
        {
            GUI.enabled = state;
            GUI.color = new Color(1, 1, 1, 1);
            Enabled = true;
        }
        else
        {
            Enabled = false;
        }
    }

    public void OnGUI()
    {
        if (ShowWindow)
        {
            GUI.depth = 2;
            // Same width-based scaling from a 1366-wide layout as the exit window, saved and
            // restored around the drawing.
            scale.x = Screen.width / 1366.0f;
            scale.y = Screen.width / 1366.0f;

            scale.z = 1;
            Matrix4x4 svMat = GUI.matrix;

            GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
            GUI.color = new Color(1, 1, 1, alpha - 0.5f * alpha);
            GUI.DrawTexture(FullBack, fullBackTex);
            GUI.color = new Color(1, 1, 1, alpha);
            GUI.DrawTexture(back, backText);

            if (TW == TypeWindow.CreatePlayer)
            {
                GUI.Label(TextRect, Text, CoreGame.gameStyle.TextStyle);
                GUI.Label(CaptionPosition, CaptionText, CoreGame.gameStyle.CaptionTextStyle);

	            // Return is caught before the text field is drawn, and on that event the field is
	            // skipped, so the key never reaches it. An empty name or a false result from
	            // Profile.AddProfile opens the error notice.
	            if (Event.current.type == EventType.KeyDown)
					if (Event.current.keyCode == KeyCode.Return)
				{
				   stringToEdit = stringToEdit.Trim();
				   // AddProfile is called only for a non-empty name, because && stops at the first
				   // false test.
				   if (stringToEdit != string.Empty && Profile.AddProfile(stringToEdit))
				   {
						Calculation();
						stringToEdit = string.Empty;
                        ShowWindow = false;
                        MainMenu.MM.ShowWindow = true;					
				   }
				   else
				   {
					  MenuExit.ME.Open(MenuExit.TypeWindow.CreatePlayer);
					  Close();
				   }
				}
				else
				{
				   	GUI.SetNextControlName("myTextField");
                    // The field holds at most 12 characters. Leading spaces and newlines are
                    // stripped every frame, so a name cannot start with a space; trailing spaces
                    // stay until submit trims them.
                    stringToEdit = GUI.TextField(TextFieldRect, stringToEdit, 12, CoreGame.gameStyle.TextField);
                    stringToEdit = stringToEdit.TrimStart(' ');
                    stringToEdit = stringToEdit.Replace("\n",string.Empty);
				}

                // Focus is forced every frame so typing goes into the field without clicking it.
                GUI.FocusControl("myTextField");
				// Unlike Return, an empty name here acts as cancel and goes back to the main menu;
				// only a non-empty rejected name shows the error notice.
				if (GUI.Button(CentrBtnRect, Add, CoreGame.gameStyle.BtnStyleLong) && Enabled == true)
				{
				   stringToEdit = stringToEdit.Trim();
				   if (stringToEdit != string.Empty && Profile.AddProfile(stringToEdit))
				   {
						Calculation();
						stringToEdit = string.Empty;
                        ShowWindow = false;
                        MainMenu.MM.ShowWindow = true;					
				   }
				   else if(stringToEdit != string.Empty)
				   {
					  MenuExit.ME.Open(MenuExit.TypeWindow.CreatePlayer);
					  Close();
				   }
				   else
				   {
					   stringToEdit = string.Empty;
					   ShowWindow = false;
					   MainMenu.MM.ShowWindow = true;					   
				   }
				} 				
            }
            else
            {

                GUI.Label(TextRect, DeleteText, CoreGame.gameStyle.TextStyle);
                GUI.Label(CaptionPosition,CaptionDelete, CoreGame.gameStyle.CaptionTextStyle);
                
                if (GUI.Button(AddRect, Yes, CoreGame.gameStyle.BtnStyleLong)&& Enabled)
				{

					// On a false result the window stays open and nothing else changes.
					if (Profile.DeleteUser(Profile.CurrentName))
                    {
					
                        // The file name is the profile name with "ws" appended directly, under a
                        // fixed folder in the user's application data.
                        File.Delete(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "/GarraRen/Weeping Skies/save/" + Profile.CurrentName + "ws");
                        Close();
                        // The last profile in the list becomes current; with none left,
                        // CurrentName is not set here.
                        int i = Profile.GetListProfile().Count;
                        if (i > 0)
                            Profile.CurrentName = Profile.GetListProfile()[i - 1] as string;
                        
						SelectProfileMenu.SPM.ShowWindow = true;
                    }
				}
                if (GUI.Button(CanselRect, No, CoreGame.gameStyle.BtnStyleLong) && Enabled)
				{
					Close();
					SelectProfileMenu.SPM.ShowWindow=true;
				}
            }
            GUI.matrix = svMat;
        }
    }

    /// <summary>
    /// Fades in at 4 per second and unlocks input when done; alpha is left at its last step, which
    /// can be just over 1.
    /// </summary>
    IEnumerator Show()
    {
        showWindow = true;
        alpha = 0;
        while (alpha <1)
        {
			alpha += 4.0f * Time.deltaTime;
			yield return null;
        }
        Enabled = true;
    }

    /// <summary>
    /// Input is locked before the fade-out, and showWindow clears only when alpha reaches 0.
    /// </summary>
    IEnumerator Hide()
    {
        Enabled = false;
        alpha = 1;
        while (alpha > 0)
        {
            alpha -= 4.0f * Time.deltaTime;
			yield return null;
        }
        showWindow = false;
    }
}
