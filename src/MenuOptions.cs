/*
 * Runs the options window: three volume sliders plus full-screen, system cursor and tutorial
 * toggles, stored per profile in PlayerPrefs under keys prefixed by Profile.CurrentName. The vol_
 * properties are the shared state: setting one pushes the value to every object with the matching
 * sound tag, while the window's preview sources are set and played alongside. Start chooses
 * full-screen and windowed sizes, and Update applies the matching size whenever Screen.fullScreen
 * changes. OnGUI draws with the same fade and input lock as the other menus. Closing through Ok
 * fires the CloseWindow callback once.
 */
using UnityEngine;
using System.Collections;

public class MenuOptions : MonoBehaviour
{

    private Rect background;
    private Rect CaptionRect;
    private Rect FullBack;

    private Texture2D fullBack;

    private Rect volumeText_1_Rect;
    private Rect volumeText_2_Rect;
    private Rect volumeText_3_Rect;
    private Rect fullScreenRect;
    private Rect SystemCursor;
    private Rect TutorRect;
    private Rect textFullScreenRect;
    private Rect textSystemCursor;
    private Rect textTutor;

    private Rect scroll_Volume_1_Rect;
    private Rect scroll_Volume_2_Rect;
    private Rect scroll_Volume_3_Rect;

    /// <summary>
    /// Preview sources that play when a slider moves; Volume_1 to Volume_3 follow vol_1 to vol_3.
    /// </summary>
    public AudioSource Volume_1;
    public AudioSource Volume_2;
    public AudioSource Volume_3;

    private Rect btnOkRect;
    private string nameProfile;

    private Texture2D back;

    private Vector3 scale;


    private string  textFS;    
    private string  textCaption;
    private string  textV_1;
    private string  textV_2;
    private string  textV_3;
    private string  textCursor;
    private string  textBtn;
	private string  tutorial;
	private string  tooltip;
	
    private bool showWindow;
    private bool Enabled;

    /// <summary>
    /// Last full-screen state acted on; Update compares it with Screen.fullScreen to notice a
    /// toggle.
    /// </summary>
    private bool resolution;
    private Resolution FullScreenResolution;
    private Resolution InWindowResolution;
    
    public WindowPickItem.CloseMove CloseWindow;

    float alpha;
    public static MenuOptions  MO;

    /// <summary>
    /// Defaults kept until a profile's saved values replace them.
    /// </summary>
    float vol1 = 1.0f;
    float vol2 = 0.7f;
    float vol3 = 0.5f;

    /// <summary>
    /// Stores the value, then sets every object tagged "Recovery_Snd" through the static MO, so MO
    /// must already be assigned. An exception on one object is swallowed and the loop goes on.
    /// </summary>
    public float vol_1
    {
        set
        {
            vol1 = value;
            GameObject[] objSound = GameObject.FindGameObjectsWithTag("Recovery_Snd");
            for (int i = 0; i < objSound.Length; i++)
            {
                try
                {
                    objSound[i].GetComponent<AudioSource>().volume = MO.vol_1;
                }
                catch { }
            }
        }
        get
        {
            return vol1;
        }
    }
    /// <summary>
    /// Same as vol_1, for objects tagged "Action_Snd".
    /// </summary>
    public float vol_2
    {
        set
        {
            vol2 = value;
            GameObject[] objSound = GameObject.FindGameObjectsWithTag("Action_Snd");
            for (int i = 0; i < objSound.Length; i++)
            {
                try
                {
                    objSound[i].GetComponent<AudioSource>().volume = MO.vol_2;
                }
                catch { }
            }
        }
        get
        {
            return vol2;
        }
    }
    /// <summary>
    /// Same as vol_1, for objects tagged "Music_Snd".
    /// </summary>
    public float vol_3
    {
        set
        {
            vol3 = value;
            GameObject[] objSound = GameObject.FindGameObjectsWithTag("Music_Snd");
            for (int i = 0; i < objSound.Length; i++)
            {
                try
                {
                    objSound[i].GetComponent<AudioSource>().volume = MO.vol_3;
                }
                catch { }
            }
        }
        get
        {
            return vol3;
        }
    }

    public bool ShowWindow
    {
        get
        {
            return showWindow;
        }
        // Opening reloads the profile's volumes. PlayerPrefs.GetFloat returns 0 for a missing key,
        // so a profile with no saved volumes opens silent. With no profile the current values
        // stay.
        set
        {
            Calculation();
            if (value)
            {
                StartCoroutine(Show());
                if (Profile.CurrentName != string.Empty)
                {
                    vol_1 = PlayerPrefs.GetFloat(Profile.CurrentName + "_Volume_1");
                    vol_2 = PlayerPrefs.GetFloat(Profile.CurrentName + "_Volume_2");
                    vol_3 = PlayerPrefs.GetFloat(Profile.CurrentName + "_Volume_3");

                    Volume_1.volume =vol_1;
                    Volume_2.volume = vol_2;
                    Volume_3.volume = vol_3;
                }
            }
            else
                StartCoroutine(Hide());
        }
    }

    void Start()
    {
		MO = this;
        resolution = Screen.fullScreen;
        
        // Expects at least one listed mode; the last entry becomes the full-screen size and the
        // aspect reference.
        Resolution maxResol = Screen.resolutions[Screen.resolutions.Length - 1];
        float aspect = (float)maxResol.width / (float)maxResol.height;

        // Lets the previews play even while AudioListener.pause is set.
        Volume_1.ignoreListenerPause = true;
        Volume_2.ignoreListenerPause = true;
        Volume_3.ignoreListenerPause = true;

        if (Profile.CurrentName != string.Empty)
        {
            vol_1 = PlayerPrefs.GetFloat(Profile.CurrentName + "_Volume_1");
            vol_2 = PlayerPrefs.GetFloat(Profile.CurrentName + "_Volume_2");
            vol_3 = PlayerPrefs.GetFloat(Profile.CurrentName + "_Volume_3");

            Volume_1.volume = PlayerPrefs.GetFloat(Profile.CurrentName + "_Volume_1");
            Volume_2.volume = PlayerPrefs.GetFloat(Profile.CurrentName + "_Volume_2");
            Volume_3.volume = PlayerPrefs.GetFloat(Profile.CurrentName + "_Volume_3");
        }



        FullScreenResolution = maxResol;
        // Above 768 pixels high, windowed mode uses the largest listed resolution no taller than
        // 768 whose aspect is within 0.3 of the full-screen one. If none matches,
        // the 80% rule below is used instead.
        if (maxResol.height > 768)
        {
            // Scanning from the end keeps the first match. For example, with 1920x1080 last
            // (aspect 1.78), 1366x768 passes with a difference near 0.001.
            for (int i = Screen.resolutions.Length - 1; i >= 0; i--)
            {
                if (Screen.resolutions[i].height <= 768 && Mathf.Abs((float)Screen.resolutions[i].width / (float)Screen.resolutions[i].height - aspect) < 0.3f)
                {
                    InWindowResolution = Screen.resolutions[i];
                    break;
                }
            }
        }
        // Resolution is a struct, so a width still 0 means no mode was picked above.
        if (InWindowResolution.width == 0)
        {
            // On displays 768 high or less, or when no mode matched above, the windowed size is
            // 80% of the best matching mode, e.g. 1366x768 becomes 1092x614.
            for (int i = Screen.resolutions.Length - 1; i >= 0; i--)
            {
                // The first index checked is the largest mode, which always passes both tests
                // against itself, so this gives 80% of the full-screen size.
                if (Screen.resolutions[i].height <= maxResol.height && Mathf.Abs((float)Screen.resolutions[i].width / (float)Screen.resolutions[i].height - aspect) < 0.3f)
                {
                    InWindowResolution.width = (int)(Screen.resolutions[i].width * 0.8f);
                    InWindowResolution.height = (int)(Screen.resolutions[i].height * 0.8f);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Textures and GetStringByID text are fetched again on every open and close.
    /// </summary>
    void Calculation()
    {
        back = Resources.Load("Menu/OptionsWindow/options_background") as Texture2D;
        fullBack = Resources.Load("GUI_materials/black") as Texture2D;
       
        textFS =  CoreGame.WRX.GetStringByID( "FullScreen");
        textCaption =  CoreGame.WRX.GetStringByID("Options");
        textV_1 =  CoreGame.WRX.GetStringByID("VolumeEffect");
        textV_2 =  CoreGame.WRX.GetStringByID("VolumeSound");
        textV_3 =  CoreGame.WRX.GetStringByID("VolumeMusic");
        textCursor =  CoreGame.WRX.GetStringByID("SystemCursor");
        textBtn =  CoreGame.WRX.GetStringByID("Ok");
		tutorial =  CoreGame.WRX.GetStringByID("Tutorial");
		tooltip = CoreGame.WRX.GetStringByID("ToolTipTutorial");
		

        FullBack = new Rect(0, 0, 1920, 1080);
        background = new Rect(314, 134, 757, 491);
        CaptionRect = new Rect(575, 169, 220, 40);

        scroll_Volume_1_Rect = new Rect(677, 240, 320, 60);
        scroll_Volume_2_Rect = new Rect(677, 305, 320, 60);
        scroll_Volume_3_Rect = new Rect(677, 369, 320, 60);

        volumeText_1_Rect = new Rect(385, 234, 200, 50);
        volumeText_2_Rect = new Rect(385, 299, 200, 50);
        volumeText_3_Rect = new Rect(385, 366, 200, 50);

        TutorRect = new Rect(850, 439, 60, 60);
        fullScreenRect = new Rect(620, 439, 60, 60);
        SystemCursor = new Rect(390, 439, 60, 60);        

        textSystemCursor = new Rect(450, 439, 150, 50);
        textTutor = new Rect(915, 439, 150, 50);
        textFullScreenRect = new Rect(685, 439, 150, 50);

        btnOkRect = new Rect(603, 496, 150, 100);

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

    public void Update()
    {
        // Reacts to any change of Screen.fullScreen, including the options button. Leaving full
        // screen flips the flag to false and resizes to InWindowResolution; entering it uses
        // FullScreenResolution.
        if (Screen.fullScreen != resolution)
        {
            if (resolution)
            {
                resolution=!resolution;
                Screen.SetResolution(InWindowResolution.width, InWindowResolution.height,resolution);
            }
            else
            {
                resolution = !resolution;
                Screen.SetResolution(FullScreenResolution.width, FullScreenResolution.height, resolution);
            }
        }
    }

    public void OnGUI()
    {
        if (ShowWindow)
        {
            // Depth 1 is below the other menus' 2, and lower depth is drawn on top, so this window
            // covers them.
            GUI.depth = 1;

            scale.x = Screen.width / 1366.0f;
            scale.y = Screen.width / 1366.0f;

            scale.z = 1;
            Matrix4x4 svMat = GUI.matrix;
            GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

            GUI.color = new Color(1, 1, 1, alpha - 0.5f * alpha);
            GUI.DrawTexture(FullBack, fullBack);
            GUI.color = new Color(1, 1, 1, alpha);

            GUI.DrawTexture(background, back);

            GUI.Label(CaptionRect, textCaption,CoreGame.gameStyle.CaptionTextStyle);
            GUI.Label(textFullScreenRect, textFS, CoreGame.gameStyle.TextOptionsStyle);
            GUI.Label(textSystemCursor, textCursor, CoreGame.gameStyle.TextOptionsStyle);
			GUI.Label(textTutor, tutorial, CoreGame.gameStyle.TextOptionsStyle);
            
            // Rows run sound, music, effect from top to bottom. Each row's label and slider use
            // the same volume, so row 1 edits vol_2 and row 3 edits vol_1.
            GUI.Label(volumeText_1_Rect, textV_2, CoreGame.gameStyle.TextOptionsStyle);
            GUI.Label(volumeText_2_Rect, textV_3, CoreGame.gameStyle.TextOptionsStyle);
            GUI.Label(volumeText_3_Rect, textV_1, CoreGame.gameStyle.TextOptionsStyle);

            GUI.skin.horizontalScrollbarThumb = CoreGame.gameStyle.ScrollButton;
            GUI.skin.box = null;
            GUI.skin.horizontalScrollbar = null;
            // With a thumb of 0.2 on a 0 to 1.2 track, the value ranges from 0 to 1.0.
            float v1 = GUI.HorizontalScrollbar(scroll_Volume_1_Rect, vol_2, 0.2f, 0.0f, 1.2f);
            float v2 = GUI.HorizontalScrollbar(scroll_Volume_2_Rect, vol_3, 0.2f, 0.0f, 1.2f);
            float v3 = GUI.HorizontalScrollbar(scroll_Volume_3_Rect, vol_1, 0.2f, 0.0f, 1.2f);

            // Only frames where the slider moved store, preview and save the value. Without a
            // profile the change applies but is not saved.
            if (v3 != vol_1)
            {
                vol_1 = v3;
                Volume_1.volume = v3;
                Volume_1.Play();
                if (Profile.CurrentName != string.Empty)
                {
                    PlayerPrefs.SetFloat(Profile.CurrentName + "_Volume_1", vol_1);
                }
            }

            if (v1 != vol_2)
            {
                vol_2 = v1;
                Volume_2.volume = v1;
                Volume_2.Play();
                if (Profile.CurrentName != string.Empty)
                {
                    PlayerPrefs.SetFloat(Profile.CurrentName + "_Volume_2", vol_2);
                }
            }

            if (v2 != vol_3)
            {
                vol_3 = v2;
                Volume_3.volume = v2;
                Volume_3.Play();
                if (Profile.CurrentName != string.Empty)
                {
                    PlayerPrefs.SetFloat(Profile.CurrentName + "_Volume_3", vol_3);
                }
            }

            // The style shows the current state. A click only sets Screen.fullScreen, and Update
            // then applies the matching size.
            if (resolution)
            {
                if (GUI.Button(fullScreenRect, string.Empty, CoreGame.gameStyle.BtnOptionsStyleSmallActive) && Enabled == true)
                {
                    Screen.fullScreen = false;
                }
            }
            else
            {
                if (GUI.Button(fullScreenRect, string.Empty, CoreGame.gameStyle.BtnOptionsStyleSmall) && Enabled == true)
                {
                    Screen.fullScreen = true;
                }
            }
            // The toggle works without a profile, but the 0 or 1 is stored only when one is
            // selected.
            if (GlobalConstant.SystemCursors)
            {
                if (GUI.Button(SystemCursor, string.Empty, CoreGame.gameStyle.BtnOptionsStyleSmallActive) && Enabled == true)
                {
                    GlobalConstant.SystemCursors = false;
                    if (Profile.CurrentName != string.Empty)
                    {
                        PlayerPrefs.SetInt(Profile.CurrentName + "_SystemCursor", 0);
                    }
                }
            }
            else
            {
                if (GUI.Button(SystemCursor, string.Empty, CoreGame.gameStyle.BtnOptionsStyleSmall) && Enabled == true)
                {
                    GlobalConstant.SystemCursors = true;
                    if (Profile.CurrentName != string.Empty)
                    {
                        PlayerPrefs.SetInt(Profile.CurrentName + "_SystemCursor", 1);
                    }
                }
            }
			
			// Turning the tutorial off needs a selected profile, otherwise the click does nothing.
			// PlayerPrefs.Save writes the flag at once.
			if(GlobalConstant.Tutorial)
			{
				if (GUI.Button(TutorRect, string.Empty, CoreGame.gameStyle.BtnOptionsStyleSmallActive) && Enabled == true)
				{
					if(Profile.CurrentName != string.Empty)
					{
						GlobalConstant.Tutorial = false;					
						PlayerPrefs.SetInt(Profile.CurrentName+"_Tutor",0);
						PlayerPrefs.Save();
					}
				}
			}
			else
			{
				// Turning it on works only in the "MainMenu" scene. Elsewhere the click is ignored
				// and the button's tooltip is drawn below it while hovered.
				if (GUI.Button(TutorRect, new GUIContent(string.Empty, tooltip), CoreGame.gameStyle.BtnOptionsStyleSmall) && Application.loadedLevelName == "MainMenu" && Enabled == true)
				{
					if(Profile.CurrentName != string.Empty)
					{
						GlobalConstant.Tutorial = true;					
						PlayerPrefs.SetInt(Profile.CurrentName+"_Tutor",1);
						PlayerPrefs.Save();
					}
				}				
				if(Application.loadedLevelName != "MainMenu" && Enabled == true)
					GUI.Label(new Rect(TutorRect.x-40,TutorRect.y+60,200,50),GUI.tooltip,CoreGame.gameStyle.TextOptionsStyle);
			}
			

            // The callback is cleared after its single call, so a later Ok does not run it again.
            if (GUI.Button(btnOkRect, textBtn, CoreGame.gameStyle.BtnStyleSmall) && Enabled == true)
            {
                ShowWindow = false;
                if (CloseWindow != null)
                {
                    CloseWindow();
                    CloseWindow = null;
                }
            }
            GUI.matrix = svMat;
        }
    }

    /// <summary>
    /// Alpha rises 4 per second, and input unlocks once the fade-in ends.
    /// </summary>
    IEnumerator Show()
    {
        showWindow = true;
        alpha = 0;
        while (alpha < 1)
        {
			alpha += 4.0f * Time.deltaTime;
			yield return null;
        }
        Enabled = true;
    }

    /// <summary>
    /// Input locks before the fade-out, and the window keeps drawing until alpha reaches 0.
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
