/*
 * Draws a fading modal dialog over a dimmed screen in one of two modes: a quit confirmation, or a
 * notice after a rejected profile name that leads back to the name input window. Open and Close go
 * through ShowWindow, which rebuilds the localized text and layout and starts a fade coroutine.
 * OnGUI draws while showWindow is true and accepts clicks only after Enabled is set at the end of
 * the fade-in. Start must run before other scripts reach the window through ME.
 */
using UnityEngine;
using System.Collections;


public class MenuExit : MonoBehaviour
{
	public enum TypeWindow{CreatePlayer,Exit}
	
    protected TypeWindow TW;
    protected Rect back;
    protected Rect OkRect;
    protected Rect CanselRect;
    protected Rect TextRect;
    protected Rect CaptionPosition;

    protected Vector3 scale;
    protected Texture2D backText;
    private Texture2D fullBack;
    private Rect FullBack;

    protected string ok;
    protected string no;
    protected string Text;
    protected string CaptionText;
    protected string TextInput;
    protected string CaptionInput;
    protected string okey;
   
	
	public static MenuExit ME;	
    protected bool showWindow;
    protected bool Enabled;
    float alpha;

    /// <summary>
    /// Both values refresh text and layout first. On false, showWindow stays true until the
    /// fade-out reaches zero, so the window keeps drawing while it fades.
    /// </summary>
    protected bool ShowWindow
    {
        get
        {
            return showWindow;
        }
        set
        {
            print("Menu Exit"+value);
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
        ME = this;
        backText = Resources.Load("Menu/ConfirmProfile/confirm_background") as Texture2D;
        fullBack = Resources.Load("GUI_materials/black") as Texture2D;
    }

    protected virtual void Calculation()
    {
        okey = CoreGame.WRX.GetStringByID("Ok");
        ok = CoreGame.WRX.GetStringByID("Yes");
        no = CoreGame.WRX.GetStringByID("No");
        Text = CoreGame.WRX.GetStringByID("TextExitGame");
        CaptionText = CoreGame.WRX.GetStringByID("ExitGame");
        TextInput = CoreGame.WRX.GetStringByID("TextErrorInput");
        CaptionInput = CoreGame.WRX.GetStringByID("InputCaption");

        FullBack = new Rect(0, 0, 1920, 1080);
        back = new Rect(430, 200, 514, 372);
        OkRect = new Rect(455, 445, 224, 108);
        CanselRect = new Rect(695, 445, 224, 108);
        
        TextRect = new Rect(535, 315, 300, 50);
        CaptionPosition = new Rect(575, 235, 230, 40);

    }

    /// <summary>
    /// Only true touches GUI.enabled and GUI.color; false just locks the buttons.
    /// </summary>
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

            // The layout is authored for a 1366-wide screen and scaled by width on both axes. For
            // example, a 1920-wide screen gives 1.405, so heights follow width rather than screen
            // height.
            scale.x = Screen.width / 1366.0f;
            scale.y = Screen.width / 1366.0f;

            scale.z = 1;
            // Saved so the scaling is undone at the end and does not carry into other OnGUI code.
            Matrix4x4 svMat = GUI.matrix;

            GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
            // The backdrop runs at half the window's opacity, for example 0.5 when alpha is 1.
            GUI.color = new Color(1, 1, 1, alpha - 0.5f * alpha);
            GUI.DrawTexture(FullBack, fullBack);
            GUI.color = new Color(1, 1, 1, alpha);
            GUI.DrawTexture(back, backText);

            if (TW == TypeWindow.Exit)
            {
                GUI.Label(TextRect, Text,CoreGame.gameStyle.TextStyle);
                GUI.Label(CaptionPosition, CaptionText, CoreGame.gameStyle.CaptionTextStyle);
                if (GUI.Button(OkRect, ok, CoreGame.gameStyle.BtnStyleLong) && Enabled == true)
                {
                    Application.Quit();
                }
                // Cancel also needs alpha at exactly 1.0, which Show sets only once the fade-in
                // ends.
                if (GUI.Button(CanselRect, no, CoreGame.gameStyle.BtnStyleLong) && alpha == 1.0f && Enabled == true)
                {
                    Close();
                    MainMenu.MM.ShowWindow = true;
                }
            }
            else
            {
                GUI.Label(TextRect, TextInput, CoreGame.gameStyle.TextStyle);
                GUI.Label(CaptionPosition, CaptionInput, CoreGame.gameStyle.CaptionTextStyle);

                // Takes x from the caption and size and y from the Ok slot, which centres it under
                // the two-button row: it spans 575 to 799, the middle of 455 to 919.
                if (GUI.Button(new Rect(CaptionPosition.x, OkRect.y, OkRect.width, OkRect.height), okey, CoreGame.gameStyle.BtnStyleLong) && Enabled == true)
                {
					
                   Close();
                   MenuInput.MI.Open(MenuInput.TypeWindow.CreatePlayer);
				
                }
            }
            GUI.matrix = svMat;
        }
    }

    /// <summary>
    /// Alpha rises by 4 per second, so the fade lasts about a quarter second; the final clamp to 1
    /// is what lets the cancel test pass.
    /// </summary>
    IEnumerator Show()
    {
        showWindow = true;
        alpha = 0;
        while (alpha < 1)
        {
			alpha += 4.0f*Time.deltaTime;
			yield return null;
        }
        alpha = 1;
        Enabled = true;
    }

    /// <summary>
    /// Enabled drops first so no button reacts during the fade-out.
    /// </summary>
    IEnumerator Hide()
    {
        Enabled = false;
        alpha = 1;
        while (alpha > 0)
        {
			alpha -= 4.0f*Time.deltaTime;
			yield return null;
        }
        showWindow = false;
    }

}
