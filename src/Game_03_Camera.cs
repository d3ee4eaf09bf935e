/*
 * Runs mini-game 3 by counting marks still to find and missed clicks. When CountMark drops to 0
 * the game completes. Every fifth miss starts a five-second input block. Assigning the static GC,
 * done in Start, also loads the audio clips that Game_03_Mark, Shetchik and StartGame_03 play
 * through it. OnGUI shows the task text with the remaining count. CompliteGame saves progress,
 * blocks input and leaves the scene once the fanfare is cleared.
 */
using UnityEngine;
using System.Collections;

public class Game_03_Camera : MainGame {
	/// <summary>
	/// Starts at 10. Each Game_03_Mark click lowers it through CountMark.
	/// </summary>
	int countMark=10;/// <summary>
                   /// Количество пометок на чертеже
                   /// </summary>
	public int CountMark {
		get { return countMark; }
		set {
			countMark = value;
			// Only the step to exactly 0 completes the game.
			if (countMark == 0) {
				CompliteGame();
			}
		}
	}
	int countFailClick;/// <summary>
                     /// Количество кликов не по объекту
                     /// </summary>
	public int CountFailClick {
		get {
			return countFailClick;
		}
		set {
			countFailClick = value;
			// On the fifth miss the count returns to 0 before Punishment starts, so the next
			// streak counts from zero again.
			if (countFailClick == 5) {
				countFailClick = 0;
				StartCoroutine("Punishment");
			}
		}
	}
	/// <summary>
	/// Shetchik.countFail sets this on a first miss and clears it about 3 s later.
	/// </summary>
	public bool WaitClick; /// <summary>
                         /// Выжидать клик или нет - для проверки остальных кликов, чтобы накладывалось
                         /// </summary>
	public AudioClip soundSelect;
	public AudioClip soundOk;
	public AudioClip soundNo;
	
	static Game_03_Camera gc;

	public static Game_03_Camera GC {
		get {
			return gc;
		}
		set {
			// Because of this setter, assigning GC is the point where the clips become available.
			gc = value;
			gc.LoadResources();
		}
	}

	void Update()
	{
		if (GameConfig.Cheats && Input.GetKeyDown("p"))
		{
			if (GlobalConstant.Game_3 && HintActive && !completeGame)
			{
				CompliteGame();
			}
		}
	}

	protected override void Start ()
	{
		textGame = CoreGame.WRX.GetStringByID("Game_3");
		base.Start ();
		GC = this;
		// Scales a 1366x768 layout to the screen. For example, 1920x1080 gives about 1.406 on both
		// axes.
		scale.x = Screen.width / 1366f;
		scale.y = Screen.height / 768f;
		scale.z = 1;
		textStyle.wordWrap = true;
		textStyle.fontSize = 24;
		textStyle.alignment = TextAnchor.MiddleCenter;
		textStyleShadow.wordWrap = true;
		textStyleShadow.fontSize = 24;
		textStyleShadow.alignment = TextAnchor.MiddleCenter;
	}


	protected override void OnGUI ()
	{
		if (GlobalConstant.Game_3 && !completeGame)
		{
			
			scale.x = Screen.width / 1366f;
			scale.y = Screen.height / 768f;
			// Below 0.9 alpha the labels are faded and base.OnGUI is skipped. The labels are drawn
			// either way.
			if (Alpha < 0.9f)
			{
				GUI.color = new Color(Alpha, Alpha, Alpha, Alpha);
			}
			else
			{
				base.OnGUI();
			}
			Matrix4x4 svMatrix = GUI.matrix; 
            
			GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
			// Each '$' in the localized text becomes the remaining count. With 7 marks left, "$
			// left" reads "7 left".
			string gameText = textGame.Replace("$", countMark.ToString());
			// The shadow style is drawn first in the same rect, so the main text lies on top.
			GUI.Label(new Rect(433, 715, 510, 40), gameText, textStyleShadow);
			GUI.Label(new Rect(433, 715, 510, 40), gameText, textStyle);
			// Restoring the matrix keeps any later OnGUI drawing unscaled.
			GUI.matrix = svMatrix;
		}
	}

	public void LoadResources()
	{
		audioComponent = GameObject.Find("Background").GetComponent<AudioSource>();
		soundSelect = (AudioClip)Resources.Load("03_MI/03snd/set_item_to_start_snd");
		soundOk = (AudioClip)Resources.Load("03_MI/03snd/coincided_snd");
		soundNo = (AudioClip)Resources.Load("03_MI/03snd/not_matched_snd");
	}
/// <summary>
/// Компилит игру
/// </summary>
	public override void CompliteGame()
	{
		
		CoreGame.SaveProfile.SaveXML("a06_cherdak_door", "SpriteOn", "scene06");
		CoreGame.SaveProfile.SaveXML("zone_MI", "scene06");
		CoreGame.SaveProfile.SaveXML("zone_08", "Collider", "scene06");
		CoreGame.SaveProfile.SaveHint("zone_08", true, true, 0, "scene06");

		GlobalMap.GM.GetLocations("scene07").CurState = Location.StateLocation.openActivate;

		// FullBlock's collider blocks clicks until the fanfare is cleared.
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		// Runs when AnimatorEdit raises ClickedClear. It unblocks input, marks completion,
		// restores the panel and hints, and returns through PreviusSceneGame.
		AnimatorEdit.ClickedClear += delegate ()
		{
			GameObject.Find ("FullBlock").GetComponent<Collider2D> ().enabled = false;
			completeGame = true;
			GUI_Panel.gp.ShowPanel();
            RecoveryHint.RH.SetActiveGame(false);
            RecoveryHint.RH.SetActive(true);
			GameObject.FindObjectOfType<PreviusSceneGame>().OnMouseDown();
		};
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Fanfar").transform, "win_start"));
	}
	/// <summary>
	/// Наказание в виде бездействия пяти секунд
	/// </summary>
	/// <returns>The punishment.</returns>
	IEnumerator Punishment()
	{
		// Input stays blocked by FullBlock for the 5 s wait while the punishment animation plays.
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
		AnimatorEdit.StartAnimation(GameObject.Find("nakazanie_mi").transform, "nakazji");
		yield return new WaitForSeconds(5);
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
	}
}
