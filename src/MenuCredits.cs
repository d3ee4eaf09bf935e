/*
 * Shows the credits as a three-page window read from a text file: Start loads the lines, OnGUI
 * draws them page by page with left and right buttons, and Ok fades the window out and brings the
 * main menu back. ShowWindow starts a fade coroutine and sets Enabled, so buttons ignore clicks
 * during the fade-out. Every rect is in 1366-wide reference coordinates scaled by the GUI matrix.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class MenuCredits : MonoBehaviour
{

    private Rect background;                                                              // текстура подложки

    private Rect OkayRect, CaptionRect;
    private Rect leftBtnRect, rightBtnRect;

    private Rect FullBack;
    private Texture2D fullBack;



    /// <summary>
    /// Caption and name rows alternate 20 pixels apart, with a 50-pixel step between groups, as in
    /// 210 to 260.
    /// </summary>
    private Rect posProducer, posNameProducer, posArtProducer, posNameAP, posProductMg, posNameProdMg, posQA, posNameQA, posSalesManager, posNameSM;
    /// <summary>
    /// The first of these rows sits at the same height as the QA name row and takes its place on
    /// page 2.
    /// </summary>
    private Rect posNameProg_1, posNameProg_2;
    private Rect pos2dArtist_2, pos2dArtist_3, pos2dArtist_4, 
                pos3dArtist, pos3dArtist_1, pos3dArtist_2, pos3dArtist_3,
                posAnimations, posNameAnim_1, posNameAnim_2;

    private Texture2D back;                                // текстура фона
    private Vector3 scale;                                                                      // scale окна

    private string Okay, nameWindow;                                                            // текс внутри 
    private bool showWindow;                                      
    private bool Enabled;                                                                       // показывать ли кнопки

    /// <summary>
    /// Page runs from 1 to 3 and is not reset when the window reopens, so the credits open on the
    /// last page viewed.
    /// </summary>
    private int Page = 1;
    private float alpha = 0;
    /// <summary>
    /// Holds one entry per line of the credits file.
    /// </summary>
    private string[] allPeople;

    public static MenuCredits MC;
    /// <summary>
    /// Enabled follows the requested value at once while showWindow changes inside the coroutines,
    /// so during a fade-out the window still draws but its buttons do nothing.
    /// </summary>
    public bool ShowWindow
    {
        get { return showWindow; }
        set
        {
            Calculation();
            // Cancels a fade still running; Show and Hide are the only coroutines this script
            // starts.
            StopAllCoroutines();
            if (value)
            {
                StartCoroutine(Show());
            }
            else
            {
                StartCoroutine(Hide());
            }
            Enabled = value;
        }
    }
    void Start()
    {
        // The path is relative to the process working directory; if the file is missing, allPeople
        // stays null.
        if (File.Exists("Credits.ws"))
        {
            allPeople = File.ReadAllLines("Credits.ws");
        }
        MC = this;
    }
    private void Calculation()
    {
        fullBack = Resources.Load<Texture2D>("GUI_materials/black");
        back = Resources.Load<Texture2D>("Menu/SelectProfile/change_player_background");

        Okay = CoreGame.WRX.GetStringByID("Ok");
        nameWindow = CoreGame.WRX.GetStringByID("Credits");

        FullBack = new Rect(0, 0, 1920, 1080);
        OkayRect = new Rect(610, 550, 155, 96);
        leftBtnRect = new Rect(460, 530, 63, 58);
        rightBtnRect = new Rect(852, 530, 63, 58);

        CaptionRect = new Rect(620, 102, 150, 100);
        background = new Rect(430, 59, 514, 618);

        posProducer = new Rect(437, 190, 500, 40);
        posNameProducer = new Rect(437, 210, 500, 40);
        posArtProducer = new Rect(437, 260, 500, 40);
        posNameAP = new Rect(437, 280, 500, 40);
        posProductMg = new Rect(437, 330, 500, 40);
        posNameProdMg = new Rect(437, 350, 500, 40);
        posQA = new Rect(437, 400, 500, 40);
        posNameQA = new Rect(437, 420, 500, 40);
        posSalesManager = new Rect(437, 470, 500, 40);
        posNameSM = new Rect(437, 490, 500, 40);

        posNameProg_1 = new Rect(437, 420, 500, 40);
        posNameProg_2 = new Rect(437, 440, 500, 40);

        pos2dArtist_2 = new Rect(437, 230, 500, 40);
        pos2dArtist_3 = new Rect(437, 250, 500, 40);
        pos2dArtist_4 = new Rect(437, 270, 500, 40);

        pos3dArtist = new Rect(437, 320, 500, 40);
        pos3dArtist_1 = new Rect(437, 340, 500, 40);
        pos3dArtist_2 = new Rect(437, 360, 500, 40);
        pos3dArtist_3 = new Rect(437, 380,500, 40);

        posAnimations = new Rect(437, 430, 500, 40);
        posNameAnim_1 = new Rect(437, 450, 500, 40);
        posNameAnim_2 = new Rect(437, 470, 500, 40);
    }



    public void OnGUI()
    {
        if (ShowWindow)
        {
            // Depth 5 draws over the main menu (10) and under the replay window (2).
            GUI.depth = 5;
            // Both axes use the width ratio, as in the other menus.
            scale.x = Screen.width / 1366f;
            scale.y = Screen.width / 1366f;
            scale.z = 1f;
            Matrix4x4 currentMatrix = GUI.matrix;
            GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);                 

            // The backdrop is drawn at half the window's alpha.
            GUI.color = new Color(1f, 1f, 1f, alpha - .5f * alpha);
            GUI.DrawTexture(FullBack, fullBack);
            GUI.color = new Color(1f, 1f, 1f, alpha);

            GUI.DrawTexture(background, back);

            if (GUI.Button(OkayRect, Okay, CoreGame.gameStyle.BtnStyleSmall))
            {
                if (Enabled)
                {
                    // Ok hides the credits and shows the main menu in the same click.
                    ShowWindow = false;
                    MainMenu.MM.ShowWindow = true;
                }
            }

            if (GUI.Button(leftBtnRect, string.Empty, CoreGame.gameStyle.btnCreditsLeft))
            {
                if (Enabled)
                {
                    // These checks keep Page within 1 to 3.
                    if (Page > 1)
                    {
                        Page--;
                    }
                }
            }

            if (GUI.Button(rightBtnRect, string.Empty, CoreGame.gameStyle.btnCreditsRight))
            {
                if (Enabled)
                {
                    if (Page < 3)
                    {
                        Page++;
                    }
                }
            }
            GUI.Label(CaptionRect, nameWindow, CoreGame.gameStyle.CaptionTextStyle);

            if (Page == 1)
            {
                GUI.Label(posProducer, allPeople[0], CoreGame.gameStyle.btnCreditsTextCaption);
                GUI.Label(posNameProducer, allPeople[1], CoreGame.gameStyle.btnCreditsText);

                GUI.Label(posArtProducer, allPeople[2], CoreGame.gameStyle.btnCreditsTextCaption);
                GUI.Label(posNameAP, allPeople[3], CoreGame.gameStyle.btnCreditsText);

                GUI.Label(posProductMg, allPeople[4], CoreGame.gameStyle.btnCreditsTextCaption);
                GUI.Label(posNameProdMg, allPeople[5], CoreGame.gameStyle.btnCreditsText);

                GUI.Label(posQA, allPeople[6], CoreGame.gameStyle.btnCreditsTextCaption);
                GUI.Label(posNameQA, allPeople[7], CoreGame.gameStyle.btnCreditsText);

                GUI.Label(posSalesManager, allPeople[8], CoreGame.gameStyle.btnCreditsTextCaption);
                GUI.Label(posNameSM, allPeople[9], CoreGame.gameStyle.btnCreditsText);
            }
            if (Page == 2)
            {
                // Page 2 reuses the page 1 rects for its first four rows, then places two names
                // under the fourth caption.
                GUI.Label(posProducer, allPeople[10], CoreGame.gameStyle.btnCreditsTextCaption);
                GUI.Label(posNameProducer, allPeople[11], CoreGame.gameStyle.btnCreditsText);

                GUI.Label(posArtProducer, allPeople[12], CoreGame.gameStyle.btnCreditsTextCaption);
                GUI.Label(posNameAP, allPeople[13], CoreGame.gameStyle.btnCreditsText);

                GUI.Label(posProductMg, allPeople[14], CoreGame.gameStyle.btnCreditsTextCaption);
                GUI.Label(posNameProdMg, allPeople[15], CoreGame.gameStyle.btnCreditsText);

                GUI.Label(posQA, allPeople[16], CoreGame.gameStyle.btnCreditsTextCaption);
                GUI.Label(posNameProg_1, allPeople[17], CoreGame.gameStyle.btnCreditsText);
                GUI.Label(posNameProg_2, allPeople[18], CoreGame.gameStyle.btnCreditsText);
            }
            if (Page == 3)
            {
                GUI.Label(posProducer, allPeople[19], CoreGame.gameStyle.btnCreditsTextCaption);
                GUI.Label(posNameProducer, allPeople[20], CoreGame.gameStyle.btnCreditsText);

                GUI.Label(pos2dArtist_2, allPeople[21], CoreGame.gameStyle.btnCreditsText);
                GUI.Label(pos2dArtist_3, allPeople[22], CoreGame.gameStyle.btnCreditsText);
                GUI.Label(pos2dArtist_4, allPeople[23], CoreGame.gameStyle.btnCreditsText);

                GUI.Label(pos3dArtist, allPeople[24], CoreGame.gameStyle.btnCreditsTextCaption);
                GUI.Label(pos3dArtist_1, allPeople[25], CoreGame.gameStyle.btnCreditsText);
                GUI.Label(pos3dArtist_2, allPeople[26], CoreGame.gameStyle.btnCreditsText);
                GUI.Label(pos3dArtist_3, allPeople[27], CoreGame.gameStyle.btnCreditsText);

                GUI.Label(posAnimations, allPeople[28], CoreGame.gameStyle.btnCreditsTextCaption);
                GUI.Label(posNameAnim_1, allPeople[29], CoreGame.gameStyle.btnCreditsText);
                GUI.Label(posNameAnim_2, allPeople[30], CoreGame.gameStyle.btnCreditsText);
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
            // Unlike the replay window, alpha is not set to exactly 1 at the end, so it can finish
            // slightly above 1.
            alpha += 4 * Time.deltaTime;
            yield return null;
        }
    }

    private IEnumerator Hide()
    {
        alpha = 1;
        while (alpha > 0)
        {
            alpha -= 4 * Time.deltaTime;
            yield return null;
        }
        // Cleared only after the fade-out, so the window keeps drawing while it disappears.
        showWindow = false;
    }
}
