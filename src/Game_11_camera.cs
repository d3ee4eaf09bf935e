/*
 * Runs the wolves-and-sheep puzzle whose moves WS_Slot performs. The static GC property exposes
 * the instance, and its setter loads the audio source and clips. Start resolves the caption and
 * the two messages WS_Slot shows, and OnGUI draws the caption while GlobalConstant.Game_10 is set.
 * CompliteGame snaps the pieces into their goal spots, writes the solved state into the scene32
 * save, opens scene33 on the global map and plays the fanfare, after which OnFinishAnimation
 * leaves through PreviusSceneGame.
 */
using UnityEngine;

public class Game_11_camera : MainGame {

    public string _askItem;
    public string _notItem;
    private static Game_11_camera gc;

    public AudioClip soundClick;
    public AudioClip soundSelect;
    public AudioClip soundMove;
    public AudioClip soundSwap;


    public static Game_11_camera GC {
        get { return gc; }
        set {
            gc = value;
            gc.LoadResources();
        }
    }

    protected override void Start() {
        textGame = CoreGame.WRX.GetStringByID("Game_11");
        base.Start();
        GC = this;
        scale.x = Screen.width / 1366f;
        scale.y = Screen.height / 768f;
        scale.z = 1f;
        textStyle.wordWrap = true;
        textStyle.alignment = TextAnchor.MiddleCenter;
        textStyleShadow.wordWrap = true;
        textStyleShadow.alignment = TextAnchor.MiddleCenter;

        // WS_Slot shows _askItem when a move into an empty slot is refused and _notItem when the
        // picked animal has no legal move.
        _askItem = CoreGame.WRX.GetStringByID("mi_ask_12");
        _notItem = CoreGame.WRX.GetStringByID("mi_ask_121");
    }

    public void LoadResources() {
        audioComponent = GameObject.Find("Background").GetComponent<AudioSource>();
        soundClick = Resources.Load<AudioClip>("zSND_mi12/select_snd");
        soundSelect = Resources.Load<AudioClip>("zSND_mi12/apply_to_start");
        soundSwap = Resources.Load<AudioClip>("zSND_mi12/swap_snd");
        soundMove = Resources.Load<AudioClip>("zSND_mi12/move_snd");
    }

    protected override void OnGUI() {
        // Gated by Game_10, which StartGame_11 sets when the puzzle starts; completeGame stops the
        // drawing once the puzzle is solved.
        if (GlobalConstant.Game_10 && !completeGame) {
            scale.x = Screen.width / 1366f;
            scale.y = Screen.height / 768f;
            if (Alpha < 0.9f) {
                GUI.color = new Color(Alpha, Alpha, Alpha, Alpha);
            } else {
                base.OnGUI();
            }

            Matrix4x4 savedMatrix = GUI.matrix;
            GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
            GUI.Label(new Rect(433f, 715f, 510f, 40), textGame, textStyleShadow);
            GUI.Label(new Rect(433f, 715f, 510f, 40), textGame, textStyle);
            GUI.matrix = savedMatrix;
        }
    }

    private void Update() {

        // A right click acts like clicking the selected slot again, which clears the selection.
        if (Input.GetMouseButtonDown(1) && WS_Slot.currentWS != null) {
            WS_Slot.currentWS.OnMouseDown();
        }
        // With cheats on, pressing P solves the running puzzle.
        if (GameConfig.Cheats && Input.GetKeyDown("p") && GlobalConstant.Game_10 && HintActive && !completeGame) {
            CompliteGame();
        }
    }

    public override void CompliteGame() {

        // Moves sword3-tagged objects onto HINT positions and sword2 objects onto HINT1 positions,
        // pairing them by index in the order the tag searches return. This also covers the cheat
        // path, where the player did not place the pieces.
        GameObject[] A = GameObject.FindGameObjectsWithTag("sword2");
        GameObject[] B = GameObject.FindGameObjectsWithTag("sword3");
        int counter = 0;
        foreach (GameObject g in GameObject.FindGameObjectsWithTag("HINT")) {
            B[counter].transform.position = g.transform.position;
            counter++;
        }
        counter = 0;
        foreach (GameObject g in GameObject.FindGameObjectsWithTag("HINT1")) {
            A[counter].transform.position = g.transform.position;
            counter++;
        }

        GameObject.Find("StartGame").GetComponent<Collider2D>().enabled = true;
        completeGame = true;
        GUI_Panel.gp.ShowPanel();

        CoreGame.SaveProfile.SaveXML("zone_MI", "scene32");
        CoreGame.SaveProfile.SaveXML("zone_33", "Collider", "scene32");
        CoreGame.SaveProfile.SaveXML("zverywki", "scene32");
        CoreGame.SaveProfile.SaveXML("door_close", "SpriteOff", "scene32");
        CoreGame.SaveProfile.SaveXML("door_open", "SpriteOn", "scene32");
        CoreGame.SaveProfile.SaveHint("zone_33", true, true, 0, "scene32");

        CoreGame.SaveProfile.SaveAnimationState("door_close", "state_open", Application.loadedLevelName);

        GlobalMap.GM.GetLocations("scene33").CurState = Location.StateLocation.openActivate;

        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        // OnClicked is static, so OnFinishAnimation removes itself. A new delegate on the same
        // instance and method equals the one added, so the removal works.
        AnimatorEdit.OnClicked += new AnimatorEdit.Click(OnFinishAnimation);
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Fanfar").transform, "win_start"));


        base.CompliteGame();
    }

    private void OnFinishAnimation() {
        AnimatorEdit.OnClicked -= new AnimatorEdit.Click(OnFinishAnimation);
        FindObjectOfType<PreviusSceneGame>().OnMouseDown();
    }
}
