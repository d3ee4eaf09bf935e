/*
 * Drives the main menu scene: it places and sizes the menu's GUIText labels over their sprite
 * buttons, attaches an action to each MainMenuBtn's Down delegate that opens another window or
 * starts the game, and draws the profile name in OnGUI. ShowWindow is the shared switch: button
 * handlers set it false before opening another window, MainMenuBtn ignores hover and clicks while
 * it is false, and the credits, options and replay windows set it back to true when they close.
 * The static MM is assigned in Start, so other scripts can reach the menu only after that has run.
 * Play reads per-profile PlayerPrefs keys to restore mode and panel lock, then LoadScenes fades
 * the screen and audio before loading the saved scene.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour
{
    private Rect profileFieldRect;
    /// <summary>
    /// Setting this refreshes the nickname text and gives both the drawing flag and Enabled the
    /// same value, so showing the menu also re-enables its GUI.
    /// </summary>
    public bool ShowWindow
    {
        get { return showWindow; }
        set
        {
            Debug.Log("Main Menu Prof " + value);
            Calculation();
            showWindow = value;
            Enabled = value;

        }
    }                                    // показать окно
    private Vector3 scale;                                                                      // scale окна
    private GUIText play, options, credits,exit;
    private TextMesh Welcome, NickName, ClickHere;



    private string playText, optionsText, changeText, exitText;
    private string WelcomeText, ClickHereText;                                                  // текс внутри 
    private bool  showWindow;                                                                  // показывать ли кнопки
    private bool Enabled;
    
    public static MainMenu MM;
    
    private int width;

    void Start()
    {
        MM = this;
        // Both axes use the width ratio against a 1366-pixel reference, so the layout keeps its
        // proportions; at 683 pixels wide the scale is 0.5 and the play font becomes 13.
        scale.x = Screen.width / 1366f;
        // Width is remembered so Update can detect a resolution change.
        width = Screen.width;                                                         // рассчитывание марштабов окна 
        scale.y = Screen.width / 1366f;
        scale.z = 1f;

        GameObject go = GameObject.Find("play");                                                                                                //кнопка плей
        play = go.GetComponent<GUIText>();
        // GUIText positions are in viewport units, so the object's world position is projected to
        // pixels and then divided by the screen size, giving values from 0 to 1.
        Vector3 tempVec = Camera.main.WorldToScreenPoint(go.transform.position);                                                                //определяем позицию
        play.fontSize = (int) (26*scale.x);                                                                                                     // и текст
        play.transform.position = new Vector3(tempVec.x/Screen.width, tempVec.y/Screen.height, 0);


        go = GameObject.Find("options");
        options = go.GetComponent<GUIText>();
        tempVec = Camera.main.WorldToScreenPoint(go.transform.position);
        options.fontSize = (int)(22 * scale.x);
        options.transform.position = new Vector3(tempVec.x / Screen.width, tempVec.y / Screen.height, 0);

        go = GameObject.Find("cridits");
        credits = go.GetComponent<GUIText>();
        tempVec = Camera.main.WorldToScreenPoint(go.transform.position);
        credits.GetComponent<GUIText>().fontSize = (int) (22 * scale.x);
        credits.transform.position = new Vector3(tempVec.x / Screen.width, tempVec.y / Screen.height, 0);

        go = GameObject.Find("exit");
        exit = go.GetComponent<GUIText>();
        tempVec = Camera.main.WorldToScreenPoint(go.transform.position);
        exit.GetComponent<GUIText>().fontSize = (int) (22* scale.x);
        exit.transform.position = new Vector3(tempVec.x / Screen.width, tempVec.y / Screen.height, 0);

        Welcome = GameObject.Find("Welcome").GetComponent<TextMesh>();
        NickName = GameObject.Find("NickName").GetComponent<TextMesh>();
        ClickHere = GameObject.Find("ClickHere").GetComponent<TextMesh>();



        MainMenuBtn btn_play = GameObject.Find("btn_Play").GetComponent<MainMenuBtn>();
        MainMenuBtn btn_options = GameObject.Find("btn_Options").GetComponent<MainMenuBtn>();
        MainMenuBtn btn_credits = GameObject.Find("btn_Credits").GetComponent<MainMenuBtn>();
        MainMenuBtn btn_exit = GameObject.Find("btn_Exit").GetComponent<MainMenuBtn>();
        MainMenuBtn btn_profile = GameObject.Find("btn_Profile").GetComponent<MainMenuBtn>();



        // Handlers are attached only while the delegate is empty, so running Start again does not
        // add a second copy of each action.
        if (btn_play.Down == null)                                                                                                              // выполняем какую - либо функцию, если 
        {                                                                                                                                       // нажали на кнопку
            btn_play.Down += () =>
            {
                // MainMenuBtn fires Down only while ShowWindow is true, so in practice the else
                // branch below is taken when no profile name is set, and it asks for a new player.
                if (Profile.CurrentName != string.Empty && ShowWindow )
                {
                    // A profile flagged as having completed the game gets the replay confirmation
                    // instead of loading its save.
                    if (PlayerPrefs.GetInt(Profile.CurrentName + "_CompliteGame") == 1)
                    {
                        MenuAgain.MA.Open();
                    }
                    else
                    {
                        ShowWindow = false;
                        // LoadMap is subscribed before CreateAccountSave runs, so it is already
                        // attached if that call raises CompleteLoad.
                        CoreGame.SaveProfile.CompleteLoad += CoreGame.SaveProfile.LoadMap;
                        CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);

                        string temp = CoreGame.SaveProfile.CurrentScenes();
                        // A null result or the menu scene itself means there is nothing to resume,
                        // so the move choice window opens instead.
                        if (temp != null && temp != "MainMenu")
                        {
                            // Stored modes 1, 2 and 3 map to Casual, Standart and Expert; any
                            // other value leaves GlobalConstant.mode as it was.
                            if (PlayerPrefs.GetInt(Profile.CurrentName + "_Mode") == 1)
                            {
                                GlobalConstant.mode = GlobalConstant.Mode.Casual;
                            }
                            if (PlayerPrefs.GetInt(Profile.CurrentName + "_Mode") == 2)
                            {
                                GlobalConstant.mode = GlobalConstant.Mode.Standart;
                            }
                            if (PlayerPrefs.GetInt(Profile.CurrentName + "_Mode") == 3)
                            {
                                GlobalConstant.mode = GlobalConstant.Mode.Expert;
                            }

                            // A stored panel value of 0 locks the GUI panel and any other value
                            // unlocks it; a missing key reads as 0 and therefore locks.
                            if (PlayerPrefs.GetInt(Profile.CurrentName + "_Panel") == 0)
                            {
                                GUI_Panel.gp.Lock = true;
                            }
                            else
                            {
                                GUI_Panel.gp.Lock = false;
                            }

                            // The coroutine runs on CoreGame.CG, so its life is tied to that
                            // object rather than to this menu.
                            CoreGame.CG.StartCoroutine(LoadScenes(temp));
                        }
                        else
                        {
                            ChoiseMove.CM.Open();
                        }
                    }
                }
                else
                {
                    ShowWindow = false;
                    MenuInput.MI.Open(MenuInput.TypeWindow.CreatePlayer);
                }
                
            };
        }
        if (btn_options.Down == null)                                                                                                           // аналогичные кнопки
        {     
            btn_options.Down += () =>
            {
                if (ShowWindow)
                {
                    ShowWindow = false;
                    // The handler added to CloseWindow brings this menu back when the options
                    // window closes.
                    MenuOptions.MO.ShowWindow = true;
                    MenuOptions.MO.CloseWindow += () => {
                        ShowWindow = true;
                    };
                }
                
            };
        }


        if (btn_credits.Down == null)
        {
            btn_credits.Down += () =>
            {
                // No ShowWindow check is made here; MainMenuBtn already drops clicks while the
                // menu is hidden.
                ShowWindow = false;
                MenuCredits.MC.ShowWindow = true;
            };
        }
        if (btn_exit.Down == null)
        {
            btn_exit.Down += () =>
            {
                MM.ShowWindow = false;
                MenuExit.ME.Open(MenuExit.TypeWindow.Exit);
            };
        }
        if (btn_profile.Down == null)
        {
            btn_profile.Down += () =>
            {
                if (ShowWindow)
                {
                    ShowWindow = false;
                    SelectProfileMenu.SPM.ShowWindow = true;
                }
            };
        }
    }                                                                           // Use this for initialization

    void Update()
    {
        // Only a width change triggers relayout; a change in height alone leaves fonts and
        // positions as they are.
        if (width != Screen.width)
        {
            width = Screen.width;
            // Unlike Start, fonts here follow the height against a 768-pixel reference: at 1080
            // pixels high scale.y is 1.40625, so play gets (int)36.56 = 36 and the other labels
            // 30.
            scale.y = Screen.height / 768f;
            play.fontSize = (int)(26 * scale.y);
            options.fontSize = (int)(22 * scale.y);
            credits.fontSize = (int)(22 * scale.y);
            exit.fontSize = (int)(22 * scale.y);

            // Start overwrote each label's own position with viewport units, so the world anchor
            // is projected from its parent instead.
            Vector3 tempVec = Camera.main.WorldToScreenPoint(play.transform.parent.transform.position);                                                                //определяем позицию
            play.transform.position = new Vector3(tempVec.x / Screen.width, tempVec.y / Screen.height, 0);

            tempVec = Camera.main.WorldToScreenPoint(options.transform.parent.transform.position);
            options.transform.position = new Vector3(tempVec.x / Screen.width, tempVec.y / Screen.height, 0);

            tempVec = Camera.main.WorldToScreenPoint(credits.transform.parent.transform.position);
            credits.transform.position = new Vector3(tempVec.x / Screen.width, tempVec.y / Screen.height, 0);

            tempVec = Camera.main.WorldToScreenPoint(exit.transform.parent.transform.position);
            exit.transform.position = new Vector3(tempVec.x / Screen.width, tempVec.y / Screen.height, 0);
        }
    }                                         //обновление

    private static WindowPickItem.CloseMove acp;                                                                                                // делегат для окна на закрытие

    private void Calculation()
    {
        NickName.text = Profile.CurrentName;
    }

    /// <summary>
    /// Enabled set here is read by OnGUI, which disables and tints the drawing while it is false;
    /// true also refreshes the nickname.
    /// </summary>
    public void SetActive(bool state)
    {
        if (state)
        {
            GUI.enabled = state;
            GUI.color = new Color(1f, 1f, 1f, 1f);
            Enabled = true;
            NickName.text = Profile.CurrentName;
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
            // Depth 10 puts this behind the credits (5) and replay (2) windows, since a lower
            // depth draws on top.
            GUI.depth = 10;
            scale.x = Screen.width / 1366f;
            scale.y = Screen.width / 1366f;
            scale.z = 1f;
            Matrix4x4 currentMatrix = GUI.matrix;
            // The matrix scales every rect from 1366-wide reference coordinates to the current
            // screen, and it is restored below so later OnGUI calls are not scaled.
            GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);                   // меняем матрицу для нормального масштабирования
            // While disabled, controls drawn after this stop responding and are tinted.
            if (!Enabled)
            {
                GUI.enabled = false;
                GUI.color = new Color(10f, 10f, 10f, 10f);
            }
            GUI.Label(profileFieldRect, Profile.CurrentName);

            GUI.matrix = currentMatrix;
        }
    }                                                                                                //выполняем действия в OnGUI

    private IEnumerator LoadLevelAs(string s)
    {
        // Logs load progress once per frame until the asynchronous load reports done.
        AsyncOperation async = Application.LoadLevelAsync(s);

        while (!async.isDone)
        {
           Debug.Log(async.progress);
            yield return null;
        }
        Debug.Log("Loading complete");
    }

    public IEnumerator LoadScenes(string nameScenes)
    {
        SpriteRenderer FB_sr = GameObject.Find("FullBlock").GetComponent<SpriteRenderer>();
        float alpha = 0;
        // The step is the volume times the first frame's deltaTime; alpha also grows by deltaTime
        // each frame, so the volume reaches about zero as the fade ends after roughly one second.
        // With volume 0.8 at 50 frames per second the step is 0.016 and both finish after about 50
        // frames.
        float step = MainAudio.MA.audioSource.volume / (1/Time.deltaTime);
        while (alpha < 1)
        {
            if(MainAudio.MA.audioSource.volume >0)
            {
                MainAudio.MA.audioSource.volume -= step;
            }
            alpha += Time.deltaTime;
            // All four channels follow alpha, so the FullBlock sprite goes from fully transparent
            // to fully opaque while its tint brightens.
            FB_sr.color = new Color(alpha, alpha, alpha, alpha);
            yield return null;
        }
        Transform Iv = GameObject.Find("Inventory").transform;
        Iv.transform.position = new Vector3(Iv.position.x, Iv.position.y + 3, Iv.position.z);
        Application.LoadLevel(nameScenes);
        MainAudio.MA.NextTrack();
    }
}                              // запуск сцены
