/*
 * Confirmation window offered when replaying a finished game: Open hides the main menu and fades
 * this window in, Ok hands over to the move choice window, and Cancel fades out and restores the
 * main menu. Fades run as a coroutine over alpha, and the window keeps drawing until the fade-out
 * finishes. Start and Calculation are virtual so derived windows can change text and layout.
 */
using UnityEngine;
using System.Collections;

public class MenuAgain : MonoBehaviour
{
    protected Rect back;

    protected Rect OkRect, CanselRect, TextRect, CaptionPosition;
    protected Vector3 scale;
    protected Texture2D backText;

    private Rect FullBack;
    private Texture2D fullBack;

    protected string ok, no, Text, CaptionText;
    public static MenuAgain MA;
    /// <summary>
    /// Each set reloads texts and rects, stops any running fade so two coroutines never change
    /// alpha at once, and starts the opposite fade.
    /// </summary>
    protected bool ShowWindow
    {
        get { return showWindow; }
        set
        {
            Calculation();
            if (fade != null) StopCoroutine(fade);
            if (value)
            {
                fade = StartCoroutine(Show());
            }
            else
            {
                fade = StartCoroutine(Hide());
            }
            Enabled = value;
        }
    }
    protected bool showWindow, Enabled;
    private float alpha = 0;
    private Coroutine fade;

    public void Open()
    {
        MainMenu.MM.ShowWindow = false;
        ShowWindow = true;
    }

    public void Close()
    {
        ShowWindow = false;
        MainMenu.MM.ShowWindow = true;
    }
    protected virtual void Start()
    {
        MA = this;
        backText = Resources.Load<Texture2D>("Menu/ConfirmProfile/confirm_background");
        
    }

    protected virtual void Calculation()
    {
        fullBack = Resources.Load<Texture2D>("GUI_materials/black");

        ok = CoreGame.WRX.GetStringByID("Okay");
        no = CoreGame.WRX.GetStringByID("Cansel");
        Text = CoreGame.WRX.GetStringByID("TextAgainGame");
        CaptionText = CoreGame.WRX.GetStringByID("AgainGame");

        FullBack = new Rect(0, 0, 1920, 1080);
        back = new Rect(430, 200, 514, 372);

        
        OkRect = new Rect(455, 445, 224, 108);
        CanselRect = new Rect(695, 445, 224, 108);

        TextRect = new Rect(580, 315, 210, 50);
        CaptionPosition = new Rect(575, 235, 230, 40);
    }


    public void SetActive(bool state)
    {
        if (state)
        {
            GUI.enabled = state;
            GUI.color = new Color(1f, 1f, 1f, 1f);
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
            scale.x = Screen.width / 1366f;
            scale.y = Screen.width / 1366f;
            scale.z = 1f;
            Matrix4x4 currentMatrix = GUI.matrix;
            GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

            // The black backdrop is drawn at half the window's alpha, so it dims the screen by 50
            // percent when fully shown.
            GUI.color = new Color(1f, 1f,1f, alpha - .5f* alpha);
            GUI.DrawTexture(FullBack,fullBack);
            GUI.color = new Color(1f, 1f, 1f, alpha);

            GUI.DrawTexture(back, backText);
            GUI.Label(TextRect,Text,CoreGame.gameStyle.TextStyle);
            GUI.Label(CaptionPosition,CaptionText,CoreGame.gameStyle.CaptionTextStyle);

            if (GUI.Button(OkRect, ok, CoreGame.gameStyle.BtnStyleLong))
            {
                // Unlike Close, this leaves the main menu hidden while the move choice window
                // opens.
                ChoiseMove.CM.Open();

                ShowWindow = false;
            }
            if (GUI.Button(CanselRect, no, CoreGame.gameStyle.BtnStyleLong))
            {
                // Cancel works only once the fade-in is done; Show sets alpha to exactly 1 at its
                // end, so the comparison can succeed.
                if (alpha == 1)
                {
                    Close();
                }
            }
            GUI.matrix = currentMatrix;
        }
    }

    private IEnumerator Show()
    {
        showWindow = true;
        alpha = 0;
        while (alpha < 1)
        {
            // At 4 per second the fade takes about a quarter second, around 15 frames at 60 frames
            // per second.
            alpha += 4 * Time.deltaTime;
            yield return null;
        }

        alpha = 1;
    }

    private IEnumerator Hide()
    {
        alpha = 1;
        while (alpha > 0)
        {
            alpha -= 4*Time.deltaTime;
            yield return null;
        }
        // showWindow is cleared only after fading out, so OnGUI keeps drawing the window while it
        // disappears.
        showWindow = false;
    }
}
