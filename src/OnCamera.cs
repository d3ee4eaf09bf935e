/*
 * Runs a swap puzzle. TestMiniGame clicks fill the static target1 and target2. Update sees both
 * set and calls Move, which tweens the two pieces into each other's places, and BBB snaps them
 * there. Update then clears the selection and calls Check, which tests whether the pieces
 * collected by LoadLevel are ordered along one axis. On success, CompliteGame saves progress and
 * plays a fanfare. A later click runs Z1 and MoveMain, which slide the main image away and end in
 * AAA. AAA reveals the reward objects and removes this component.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class OnCamera : MainGame
{
  public string nameMain = "ImageMain";
  public string nameGame = "MI_1_02";

  public Transform Main;
  public AudioClip soundSelect, soundMove, soundSwap, soundKartina;

  /// <summary>
  /// Chooses the axis Check tests: false compares y, true compares x.
  /// </summary>
  public bool XorY;
  /// <summary>
  /// These statics are shared with TestMiniGame, which writes the targets and their start positions
  /// on click.
  /// </summary>
  public static Transform target2;
  public static Vector3 posTarget1;
  public static Vector3 posTarget2;

  /// <summary>
  /// move is true while a swap is in flight, and it blocks new selections. Complete is true once
  /// the order is solved.
  /// </summary>
  public static bool move;
  public static bool Complete;

  public static OnCamera OC;
  /// <summary>
  /// Number of pieces, named i1 to iCount, which LoadLevel collects in this order.
  /// </summary>
  public int Count = 10;

  List<Transform> AllPart = new List<Transform>();

  public static Transform target1 = null;

  // Set in Awake, as LoadGame's OnLevelWasLoaded uses it before Start.
  void Awake()
  {
    OC = this;
  }

  protected override void Start()
  {
    // Statics outlive a scene, so they are reset here before a new puzzle begins.
    target1 = null;
    target2 = null;
    move = false;
    Complete = false;
    base.Start();

    textGame = CoreGame.WRX.GetStringByID("Game_1");
    StartCoroutine("LoadLevel");
    // GUI coordinates are written for 1366x768 and then scaled. At 1920x1080 the scale is about
    // (1.4056, 1.40625).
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
    // With cheats on, P solves a running puzzle at once, as long as the hint is active and the
    // game is not complete.
    if (GameConfig.Cheats && Input.GetKeyDown("p"))
      if (GlobalConstant.Game_1)
      {
        if (HintActive && !completeGame)
        {
          CompliteGame();
          GameObject.Find("Full").GetComponent<SpriteRenderer>().enabled = true;
        }
      }
    // Any exception in this block is discarded, so Update still runs on later frames.
    try
    {
      // Starts a swap once per pair: move is set so the next frames skip this branch.
      if (target1 != null && target2 != null && move == false)
      {
        Move();
        move = true;
      }
      // BBB snaps target1 to posTarget2, so this test holds once the swap has ended. The darker
      // tint then marks both pieces as unselected again.
      if (target1 != null && target2 != null && target1.position == posTarget2)
      {
        move = false;
        target1.GetComponent<SpriteRenderer>().sortingOrder = 0;
        target2.GetComponent<SpriteRenderer>().sortingOrder = 0;
        target1.GetComponent<SpriteRenderer>().material.SetColor("_TintColor", new Color(0.27f, 0.27f, 0.27f, 1f));
        target2.GetComponent<SpriteRenderer>().material.SetColor("_TintColor", new Color(0.27f, 0.27f, 0.27f, 1f));

        target1 = null;
        target2 = null;
        Check();
      }
    }
    catch { }
  }
  /// <summary>
  /// Pieces must not rise along the chosen axis from i1 to iCount. With y values 3, 2, 1 the check
  /// passes; with 1, 2, 3 it fails. Equal values pass.
  /// </summary>
  void Check()
  {
    Complete = true;
    for (int i = 0; i < AllPart.Count - 1; i++)
    {
      if (XorY == false)
        if (AllPart[i].position.y < AllPart[i + 1].position.y)
          Complete = false;
      if (XorY == true)
        if (AllPart[i].position.x < AllPart[i + 1].position.x)
          Complete = false;
    }
    if (Complete)
      CompliteGame();
  }

  /// <summary>
  /// Z1 unsubscribes itself, so the slide of the main image starts only once.
  /// </summary>
  void Z1()
  {
    AnimatorEdit.OnClicked -= Z1;
    MoveMain();
  }
  public override void CompliteGame()
  {
    // FullBlock's collider is enabled while the win sequence runs, and AAA disables it again.
    GameObject.Find("Full").GetComponent<SpriteRenderer>().enabled = true;
    GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
    CoreGame.SaveProfile.SaveXML("a02_mi_sloy1", "scene02");
    CoreGame.SaveProfile.SaveXML("iMG01_otmuchka", WriteAndReadXML.Parametrs.SpriteOn, Application.loadedLevelName);
    CoreGame.SaveProfile.SaveXML("iMG01_otmuchka", WriteAndReadXML.Parametrs.ColliderOn, Application.loadedLevelName);
    CoreGame.SaveProfile.SaveXML("Complete_Game", "SpriteOn", Application.loadedLevelName);
    CoreGame.SaveProfile.SaveXML("Complete_Game", "Collider", Application.loadedLevelName);
    // Z1 is subscribed before the fanfare starts, so the click that ends the fanfare is not
    // missed.
    AnimatorEdit.OnClicked += Z1;
    StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Fanfar").transform, "win_start"));
    base.CompliteGame();
  }

  protected override void OnGUI()
  {
    if (GlobalConstant.Game_1 && !completeGame)
    {
      scale.x = Screen.width / 1366f;
      scale.y = Screen.height / 768f;

      // The caption fades in with Alpha, and the base GUI is drawn only once Alpha reaches 0.9.
      if (Alpha < 0.9f)
        GUI.color = new Color(Alpha, Alpha, Alpha, Alpha);
      else
        base.OnGUI();
      Matrix4x4 oldGuiMatrix = GUI.matrix;
      GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
      // The shadow is drawn first, in the same rectangle, and the text is drawn over it.
      GUI.Label(new Rect(433f, 715f, 510f, 40f), textGame, textStyleShadow);
      GUI.Label(new Rect(433f, 715f, 510f, 40f), textGame, textStyle);
      GUI.matrix = oldGuiMatrix;
    }
  }
  /// <summary>
  /// Shakes every TestMiniGame piece 0.2 sideways and back over 0.7 seconds. Odd-counted pieces
  /// move left first and even-counted ones move right first, so neighbours shake in opposite
  /// directions.
  /// </summary>
  public void ShowStart()
  {
    int j = 0;
    foreach (TestMiniGame a in FindObjectsOfType(typeof(TestMiniGame)))
    {
      j++;
      if (j % 2 == 0)
      {
        List<Vector3> _points = new List<Vector3>();
        _points.Add(a.transform.position);
        _points.Add(a.transform.position + new Vector3(0.2f, 0, 0));
        _points.Add(a.transform.position + new Vector3(-0.2f, 0, 0));
        _points.Add(a.transform.position);
        iTween.MoveTo(a.gameObject, iTween.Hash(
                  "path", _points.ToArray(),
                  "time", 0.7f,
                  "easetype", iTween.EaseType.linear)
          );
      }
      else
      {
        List<Vector3> _points = new List<Vector3>();
        _points.Add(a.transform.position);
        _points.Add(a.transform.position + new Vector3(-0.2f, 0, 0));
        _points.Add(a.transform.position + new Vector3(0.2f, 0, 0));
        _points.Add(a.transform.position);
        iTween.MoveTo(a.gameObject, iTween.Hash(
                   "path", _points.ToArray(),
                  "time", 0.7f,
                  "easetype", iTween.EaseType.linear)
                 );
      }
    }
  }
  IEnumerator LoadLevel()
  {
    // Waits until the scene named nameGame is the loaded one, because the objects found below
    // exist only there.
    while (nameGame != Application.loadedLevelName)
      yield return null;
    audioComponent = GameObject.Find("Background").GetComponent<AudioSource>();
    soundSelect = Resources.Load<AudioClip>("02_MI/select_snd");
    soundMove = Resources.Load<AudioClip>("02_MI/move_snd");
    soundSwap = Resources.Load<AudioClip>("02_MI/swap_complette_snd");
    soundKartina = Resources.Load<AudioClip>("02_MI/karina_move_snd");
    Main = GameObject.Find(nameMain).transform;

    // AllPart's index order is the target order that Check tests. With Count 10, it holds i1 to
    // i10.
    for (int i = 1; i <= Count; i++)
      AllPart.Add(GameObject.Find("i" + i.ToString()).transform);
  }

  void MoveMain()
  {
    completeGame = true;
    Complete = true;
    GUI_Panel.gp.ShowPanel();
    OC.audioComponent.clip = OC.soundKartina;
    OC.audioComponent.Play();
    // AAA runs on this object after the 2-second slide, because "oncompletetarget" names it.
    iTween.MoveTo(
                  Main.gameObject,
                  iTween.Hash
                                       (
                                            "position", new Vector3(-8.5f, 0.2461042f, 0f),
                                            "time", 2f,
                                            "easetype", iTween.EaseType.linear,
                                            "oncomplete", "AAA",
                                            "oncompletetarget", gameObject
                                       )
                                    );
  }

  void AAA()
  {
    // Destroy(this) removes only this component, after it shows the reward objects, so its Update
    // and OnGUI stop running.
    GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
    GameObject.Find("Complete_Game").GetComponent<SpriteRenderer>().enabled = true;
    GameObject.Find("Complete_Game").GetComponent<Collider2D>().enabled = true;
    GameObject.Find("iMG01_otmuchka").GetComponent<SpriteRenderer>().enabled = true;
    GameObject.Find("iMG01_otmuchka").GetComponent<Collider2D>().enabled = true;

    GameObject.Find("iMG01_otmuchka").GetComponent<HintInScene>().SetActive(true, true);
    GameObject.Find("iMG01_otmuchka").GetComponent<HintInScene>().SetActive(true, true);
    GameObject.Find("Full").GetComponent<HintInScene>().SetActive(false, false);
    Destroy(this);
  }

  /// <summary>
  /// Runs when target1's tween ends. It sets both positions directly so the equality test in Update
  /// holds, and it removes the click block that Move set up.
  /// </summary>
  void BBB()
  {
    target1.position = posTarget2;
    target2.position = posTarget1;
    target1.GetComponent<SpriteRenderer>().sortingOrder = 0;
    target2.GetComponent<SpriteRenderer>().sortingOrder = 0;
    GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
    OC.audioComponent.clip = OC.soundSwap;
    OC.audioComponent.Play();
  }

  void Move()
  {
    OC.audioComponent.clip = OC.soundMove;
    OC.audioComponent.Play();
    // Sorting order 1 draws the moving pair above the other pieces until they land.
    target1.GetComponent<SpriteRenderer>().sortingOrder = 1;
    target2.GetComponent<SpriteRenderer>().sortingOrder = 1;
    GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
    // Only this tween has an oncomplete callback. Both tweens last 1 second, so BBB handles both
    // pieces.
    iTween.MoveTo(
                         target1.gameObject,
                         iTween.Hash
                                              (
                                                   "position", posTarget2,
                                                   "time", 1f,
                                                   "easetype", iTween.EaseType.linear,
                                                   "oncomplete", "BBB",
                                                   "oncompletetarget", gameObject
                                              ));

    iTween.MoveTo(
                        target2.gameObject,
                        iTween.Hash
                                             (
                                                 "position", posTarget1,
                                                 "time", 1f,
                                                 "easetype", iTween.EaseType.linear
                                             ));
  }
}
