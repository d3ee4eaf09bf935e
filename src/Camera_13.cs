/*
 * Runs the clamp puzzle that Clamp and Hookup drive. The static GC property publishes the
 * instance, and its setter loads the audio source and the four clips those classes play. OnGUI
 * draws the localized caption while GlobalConstant.Game_13 is set. CompliteGame writes the solved
 * state into the scene34 save, opens scene35 on the global map and plays the fanfare, and
 * OnFinishAnimation then leaves through PreviusSceneGame.
 */
using UnityEngine;

public class Camera_13 : MainGame {
    private static Camera_13 gc;

    public AudioClip soundClick;
    public AudioClip soundSelect;
    public AudioClip soundMove;
    public AudioClip soundSwap;


    /// <summary>
    /// Assigning GC always runs LoadResources, so the audio source and clips are ready before
    /// Clamp, Hookup or StartGame_13 use them through this property.
    /// </summary>
    public static Camera_13 GC {
        get { return gc; }
        set {
            gc = value;
            gc.LoadResources();
        }
    }

    protected override void Start() {
        // A move cut short by leaving the game would otherwise block every clamp on return.
        Clamp.Move = false;
        textGame = CoreGame.WRX.GetStringByID("Game_12");
        base.Start();
        GC = this;
        // Scale maps a 1366 by 768 layout onto the real screen; at 1920 by 1080 it is about 1.41
        // on both axes.
        scale.x = Screen.width / 1366f;
        scale.y = Screen.height / 768f;
        scale.z = 1f;
        textStyle.wordWrap = true;
        textStyle.alignment = TextAnchor.MiddleCenter;
        textStyleShadow.wordWrap = true;
        textStyleShadow.alignment = TextAnchor.MiddleCenter;
    }

    public void LoadResources() {
        audioComponent = GameObject.Find("Background").GetComponent<AudioSource>();
        soundClick = Resources.Load<AudioClip>("zSND_ni13/select_snd");
        soundSelect = Resources.Load<AudioClip>("zSND_ni13/apply_to_start_snd");
        soundSwap = Resources.Load<AudioClip>("zSND_ni13/swap_snd");
        soundMove = Resources.Load<AudioClip>("zSND_ni13/move_snd");
    }

    protected override void OnGUI() {
        if (GlobalConstant.Game_13 && !completeGame) {
            scale.x = Screen.width / 1366f;
            scale.y = Screen.height / 768f;
            // Below 0.9 the GUI is only tinted by Alpha; from 0.9 on, the base class draws its own
            // GUI.
            if (Alpha < 0.9f) {
                GUI.color = new Color(Alpha, Alpha, Alpha, Alpha);
            } else {
                base.OnGUI();
            }

            Matrix4x4 savedMatrix = GUI.matrix;
            GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
            // The Rect is in 1366x768 units, so the caption spans x 433 to 943 and centres near
            // 688 at the bottom; the shadow is drawn first so the text covers it.
            GUI.Label(new Rect(433f, 715f, 510f, 40), textGame, textStyleShadow);
            GUI.Label(new Rect(433f, 715f, 510f, 40), textGame, textStyle);
            GUI.matrix = savedMatrix;
        }
    }

    private void Update() {
        if (Input.GetMouseButtonDown(1) && Clamp.clamp != null) {
            Clamp.clamp.Close();
        }
        if (GameConfig.Cheats && Input.GetKeyDown("p") && GlobalConstant.Game_13 && HintActive && !completeGame) {
            CompliteGame();
        }
    }

    public override void CompliteGame() {
        completeGame = true;
        GUI_Panel.gp.ShowPanel();
        CoreGame.SaveProfile.SaveXML("zone_MI", "scene34");
        CoreGame.SaveProfile.SaveXML("zone_35", "Collider", "scene34");
        CoreGame.SaveProfile.SaveHint("zone_35", true , true, 0, "scene34");
        GlobalMap.GM.GetLocations("scene35").CurState = Location.StateLocation.openActivate;
        CoreGame.SaveProfile.SaveXML("planwet", "scene34");
        CoreGame.SaveProfile.SaveXML("door_close", "scene34");
        CoreGame.SaveProfile.SaveXML("door_open", "SpriteOn", "scene34");
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        AnimatorEdit.OnClicked += new AnimatorEdit.Click(OnFinishAnimation);
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Fanfar").transform, "win_start"));
        base.CompliteGame();
    }

    private void OnFinishAnimation() {
        // OnClicked is static, so the handler removes itself. A new delegate on the same instance
        // and method compares equal to the one added, so the removal works.
        AnimatorEdit.OnClicked -= new AnimatorEdit.Click(OnFinishAnimation);
        FindObjectOfType<PreviusSceneGame>().OnMouseDown();
    }
}
