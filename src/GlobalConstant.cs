/*
 * Holds game-wide state in static fields shared by the other scripts: language and difficulty, the
 * item-in-hand and toolbar slot flags, hint and collection names, and progress flags. Several
 * flags are properties whose setters also switch scene objects found by name, so assigning them
 * has side effects and needs those objects to exist. The component itself only resets the toolbar
 * flags at Start and copies _KPopened into an instance field each frame.
 */
using UnityEngine;

public class GlobalConstant : MonoBehaviour
{
    public struct Language
    {
        public static string RU = "RU";
        public static string EN = "EN";
    }
    public enum Mode
    {
        Casual=0,
        Standart=1,
        Expert=2
    }

    public static bool FirstStart=true;
    /// <summary>
    /// Backing store for mode; assign through mode so that the map reloads.
    /// </summary>
    private static Mode mmode;

    public static Mode mode
    {
        get
        {
            return mmode;
        }
        // Every assignment reloads the mode map through GlobalMap.GM, even when the value is
        // unchanged, so GlobalMap.GM must already exist.
        set
        {
            mmode = value;

            GlobalMap.GM.LoadModeMap();
        }
    }

    public static bool Tutorial=true;
    public static bool SystemCursors = false;
    public static string language=Language.RU;

    public static GameObject currentOpenedKP;
    public static KP_action current_KP_action;

    public static bool HintState;
    public static bool HintReady;

    static bool dairyYep = false;
    public static bool peroYep = false;
    static bool mapYep = false;
    static bool lupaYep = false;
    static bool bratavan = false;
    public static bool Game_1 = false;
    public static bool Game_2 = false;
    public static bool Game_3 = false;
    public static bool Game_4 = false;
    public static bool Game_5 = false;
    public static bool Game_6 = true;
    public static bool Game_7 = false;
    public static bool Game_8 = false;
    public static bool Game_9 = false;
    public static bool Game_10 = false;
    public static bool Game_11 = false;
    public static bool Game_12 = false;
    public static bool Game_13 = false;
    public static string nameItemGetHOG = string.Empty;
    public static string nameHOGuncollect = string.Empty;
    public static string nameHOGcollect = string.Empty;

    public static int countHOGitems = 1;
    public static string nameActiveHint = null;

    public static string scenaHint = null;
    public static int indexHint = 0;
    public bool _KPZX;
    /// <summary>
    /// Read as 0 for an empty hand and 1 while ClickAndApplyScript carries an icon; GUI_main and
    /// ClickAndApplyScript test these two values.
    /// </summary>
    public static int InHand; // 1 - с итем в руке
    public static bool _blockAll;
    public static bool _button_1;
    public static bool _button_2;
    public static bool _button_3;
    public static bool _button_5;
    public static bool _button_6;
    public static bool _button_7;
    /// <summary>
    /// Holds the slot from 1 to 3 that ItemScript claimed most recently; MoveToBut picks the
    /// matching _coor target from it.
    /// </summary>
    public static int _butNum;
    public static Vector2 _button_1_coor;
    public static Vector2 _button_2_coor;
    public static Vector2 _button_3_coor;
    public float _posX;
    public float _posY;
    public GUIStyle _Style1 = new GUIStyle();

    public static bool _KPopened = false;
    public static bool _lupeInHand= false;
    public static bool _interfaceNotActive=false;

    public static bool _dairyYep
    {
        get { return dairyYep; }
        set { 
            dairyYep = value;
            // The backing field is set before the lookups, and any exception from a missing object
            // is swallowed, so the value sticks even when the scene has no diary.
            try
            {
                GameObject.Find("GUI_diary").GetComponent<SpriteRenderer>().enabled = value;
                GameObject.Find("interface_state_dnevnik_shadow").GetComponent<SpriteRenderer>().enabled = value;
            }
            catch
            {
            }
        }
    }

    public static bool _peroYep
    {
        get { return peroYep; }
        set
        {
            peroYep = value;
            GameObject.Find("GUI_diary").GetComponent<Collider2D>().enabled =value;
            // The diary sprite is hidden for either value; only the collider and the clip follow
            // value.
            GameObject.Find("GUI_diary").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("diaryClip").GetComponent<SpriteRenderer>().enabled = value;

        }
    }

    public static bool _mapYep
    {
         get { return mapYep; }

         set
         {
             mapYep = value;
             // False only stores the flag and leaves the map as it is.
             if (value == true) GlobalMap.GM.SetActive(value);

         }
    }

    public static bool _lupaYep
    {
        get { return lupaYep; }
        set
        {
            lupaYep = value;
            if (value == true)
            {
                GameObject.Find("GUI_loupe").GetComponent<SpriteRenderer>().enabled = value;
                GameObject.Find("GUI_loupe").GetComponent<Collider2D>().enabled = value;
                // Runs only while the hourglass clock is inactive. The stored profile number is
                // one above the enum value: 1 gives Casual (0) and 3 gives Expert (2). Any other
                // number leaves mode unchanged, and each match reloads the map.
                if (GameObject.Find("GUI_hourglass").GetComponent<RecoveryHint>().Clock.activeSelf == false)
                {
                    if (PlayerPrefs.GetInt(Profile.CurrentName+"_Mode") == 1)
                    {
                        mode = Mode.Casual;
                    }
                    if (PlayerPrefs.GetInt(Profile.CurrentName + "_Mode") == 2)
                    {
                        mode = Mode.Standart;
                    }
                    
                    if (PlayerPrefs.GetInt(Profile.CurrentName + "_Mode") == 3)
                    {
                        mode = Mode.Expert;
                    }
                    GameObject.Find("GUI_hourglass").GetComponent<RecoveryHint>().SetActive(true);
                }
            }


        }
    }
    public static bool _Bratavan
    {
        get { return bratavan; }
        set
        {
            // True starts the PlayVinsent sequence. False hides the Vinsent mesh and drops the
            // inventory entry, ignoring any failure from the removal.
            if (value)
            {
                bratavan = value;
                Debug.Log("Vins");
                GameObject.Find("GUI_hourglass").GetComponent<PlayVinsent>().SetActive(true);
            }else
            {
                bratavan = value;
                GameObject.Find("Vinsent").GetComponent<MeshRenderer>().enabled = false;
                try
                {
                    CoreGame.SaveProfile.RemoveInventory("Bratavan");
                }
                catch { }
            }
 
            
        }
    }
    void Awake()
    {
    }
    // Use this for initialization
    void Start()
    {
        _button_1 = false;
        _button_2 = false;
        _button_3 = false;
        _butNum = 1;
        // Goes through the setter, so the diary sprites are hidden at start when they exist.
        _dairyYep = false;
    }
    // Update is called once per frame
    void Update()
    {
       
        _KPZX =_KPopened;
    }
}
