/*
 * Controller for puzzle 6 while GlobalConstant.Game_6 is set. Start loads the caption and both
 * clips, switches RecoveryHint to game mode with its completion hooked to CompliteGame, hides the
 * panel and registers GC for Room. OnGUI draws the caption scaled from a 1366×768 layout.
 * CompliteGame saves progress and plays the Fanfar win animation, then once AnimatorEdit reports a
 * click, Z1 leaves through PreviusSceneGame.
 */
using UnityEngine;

public class Game_06_camera : MainGame
{
    public static Game_06_camera GC;
    public AudioClip soundSelect;
    public AudioClip soundClick;

    protected override void Start()
    {
		textGame = CoreGame.WRX.GetStringByID("Game_6");
        base.Start();
        audioComponent = GameObject.Find("Background").GetComponent<AudioSource>();
        soundSelect = Resources.Load<AudioClip>("06/06_mi/select_figure_snd");
        soundClick = Resources.Load<AudioClip>("06/06_mi/swap_figure_snd");

        RecoveryHint.RH.SetActive(false);
        RecoveryHint.RH.SetActiveGame(true);
        // The handler reads GC only when it fires, so assigning GC a few lines below is early
        // enough.
        RecoveryHint.RH.GetComponent<HintCompleteGame>().complite += () => { GC.CompliteGame(); };

        GUI_Panel.gp.HidePanel();
        completeGame = false;
        GC = this;

        // On a 1920×1080 screen, scale comes to about (1.406, 1.406, 1).
        scale.x = Screen.width / 1366f;
        scale.y = Screen.height / 768f;
        scale.z = 1f;

        textStyle.wordWrap = true;
        textStyle.fontSize = 24;
        textStyle.alignment = TextAnchor.MiddleCenter;
        textStyleShadow.wordWrap = true;
        textStyleShadow.fontSize = 24;
        textStyleShadow.alignment = TextAnchor.MiddleCenter;
    }

    void Update()
    {
        if (GameConfig.Cheats && Input.GetKeyDown("p") && GlobalConstant.Game_6 && HintActive && !completeGame)
        {
            CompliteGame();
        }
    }

    protected override void OnGUI()
    {
        if (GlobalConstant.Game_6 && !completeGame)
        {
            scale.x = Screen.width / 1366f;
            scale.y = Screen.height / 768f;

            // Below 0.9 Alpha, the caption is tinted by Alpha and base.OnGUI is skipped.
            if (Alpha < 0.9f)
                GUI.color = new Color(Alpha, Alpha, Alpha, Alpha);
            else
                base.OnGUI();

            Matrix4x4 svMat = GUI.matrix;
            GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
            // The shadow label is drawn first so the text label lands on top of it in the same
            // rect.
            GUI.Label(new Rect(433f, 715f, 510f, 40f), textGame, textStyleShadow);
            GUI.Label(new Rect(433f, 715f, 510f, 40f), textGame, textStyle);
            GUI.matrix = svMat;
        }
    }

    public override void CompliteGame()
    {
        completeGame = true;
        GUI_Panel.gp.ShowPanel();
        CoreGame.SaveProfile.SaveXML("zone_MI", "scene16");
        CoreGame.SaveProfile.SaveXML("zone_KP_bochka", "Collider", "scene16");
        CoreGame.SaveProfile.SaveHint("i16_truba", true, true, 0, "scene16");
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Fanfar").transform, "win_start"));
        base.CompliteGame();
    }

	void Z1()
	{
		AnimatorEdit.OnClicked -= Z1;
		FindObjectOfType<PreviusSceneGame>().OnMouseDown();
	}
}
