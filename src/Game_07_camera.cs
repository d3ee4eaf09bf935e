/*
 * Controller for puzzle 7, the Clock dials, while GlobalConstant.Game_7 is set. Assigning GC also
 * runs LoadResources, so Start's assignment fetches the Background audio source and both clips.
 * OnGUI draws the caption scaled from 1366×768, and Update lets the P key finish the puzzle when
 * cheats are on. CompliteGame saves the portal zone, marks scene20 openActivate on the global map
 * and plays the Fanfar win animation, after which Z1 returns through PreviusSceneGame.
 */
using UnityEngine;

public class Game_07_camera : MainGame
{
    private static Game_07_camera gc;
    public AudioClip soundSelect;
    public AudioClip soundClick;

    public static Game_07_camera GC
    {
        get { return gc; }
        // The value must be non-null, because LoadResources is called on it right away.
        set
        {
            gc = value;
            gc.LoadResources();
        }
    }

    protected override void Start()
    {
		textGame = CoreGame.WRX.GetStringByID("Game_7");
        base.Start();
        GC = this;

        scale.x = Screen.width / 1366f;
        scale.y = Screen.height / 768f;
        scale.z = 1f;

        textStyle.wordWrap = true;
        textStyle.alignment = TextAnchor.MiddleCenter;
        textStyleShadow.wordWrap = true;
        textStyleShadow.alignment = TextAnchor.MiddleCenter;
    }

    public void LoadResources()
    {
        audioComponent = GameObject.Find("Background").GetComponent<AudioSource>();
        soundSelect = Resources.Load<AudioClip>("07/07_seif/set_crystal");
        soundClick = Resources.Load<AudioClip>("07/07_seif/ratchet_1_snd");
    }

    protected override void OnGUI()
    {
        if (GlobalConstant.Game_7 && !completeGame)
        {
            scale.x = Screen.width / 1366f;
            scale.y = Screen.height / 768f;

            if (Alpha < 0.9f)
                GUI.color = new Color(Alpha, Alpha, Alpha, Alpha);
            else
                base.OnGUI();

            Matrix4x4 svMat = GUI.matrix;
            GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
            GUI.Label(new Rect(433f, 715f, 510f, 40f), textGame, textStyleShadow);
            GUI.Label(new Rect(433f, 715f, 510f, 40f), textGame, textStyle);
            GUI.matrix = svMat;
        }
    }

    void Update()
    {
        // All five conditions must hold; completeGame prevents a second completion.
        if (GameConfig.Cheats && Input.GetKeyDown("p") && GlobalConstant.Game_7 && HintActive && !completeGame)
        {
            CompliteGame();
        }
    }

    public override void CompliteGame()
    {
        completeGame = true;
        GUI_Panel.gp.ShowPanel();
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        CoreGame.SaveProfile.SaveXML("zone_portal", "scene18");
        GlobalMap.GM.GetLocations("scene20").CurState = Location.StateLocation.openActivate;
        CoreGame.SaveProfile.SaveHint("zone_20", true, true, 0, "scene18");

        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Fanfar").transform, "win_start"));
        base.CompliteGame();
    }

    private void Z1()
    {
        // Unsubscribing first keeps later OnClicked events from calling Z1 again.
        AnimatorEdit.OnClicked -= Z1;
        FindObjectOfType<PreviusSceneGame>().OnMouseDown();
    }
}
