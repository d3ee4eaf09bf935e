/*
 * Scene controller for the keys-and-locks game, built on MainGame. Start sets the static GC that
 * keys and locks use for sounds and completion, sets up GUI scaling and text styles, links hint
 * completion to CompliteGame and loads four sounds from Resources. OnGUI draws the task text in a
 * 1366x768 reference layout scaled to the screen. CompliteGame saves progress, plays the win
 * animation and, on the next AnimatorEdit click, leaves through PreviusSceneGame.
 */
using UnityEngine;

public class Game_13_Camera : MainGame {
	
	public static Game_13_Camera GC;
	
	public AudioClip soundOpen;
	public AudioClip soundClose;
	public AudioClip soundClick;
	public AudioClip soundMove;
	
	protected override void Start () {
		// textGame is assigned before base.Start runs.
		textGame = CoreGame.WRX.GetStringByID("Game_13");
		base.Start ();
		
		GC = this;
		// Scale maps the 1366x768 layout to the screen: at 1920x1080 it is about (1.406, 1.406).
		scale.x = Screen.width/1366.0f;
		scale.y = Screen.height/768.0f;
		scale.z = 1f;
		
		textStyle.wordWrap = true;
		textStyle.fontSize = 24;
		textStyle.alignment = TextAnchor.MiddleCenter;
		
		
		textStyleShadow.wordWrap = true;
		textStyleShadow.fontSize = 24;
		textStyleShadow.alignment = TextAnchor.MiddleCenter;
		
		RecoveryHint.RH.SetActive(false);	
		
	RecoveryHint.RH.SetActiveGame(true);
		RecoveryHint.RH.GetComponent<HintCompleteGame>().complite+= delegate() {GC.CompliteGame();};
		
		// Any AudioClip set in the inspector is replaced by the clips loaded below.
		audioComponent = GameObject.Find("Background").GetComponent<AudioSource>();
		soundClick = Resources.Load<AudioClip>("zSND_mi14/select_snd");
		soundOpen = Resources.Load<AudioClip>("zSND_mi14/open_snd");
		soundClose = Resources.Load<AudioClip>("zSND_mi14/close_snd");
		soundMove = Resources.Load<AudioClip>("zSND_mi14/set_key_snd");
		GUI_Panel.gp.HidePanel();
	}
	
	public void Update()
	{
		// The cheat key "p" completes the game only when cheats are enabled, the hint is active
		// and the game is not yet complete.
		if(GameConfig.Cheats)
			if(Input.GetKeyDown("p")) 
				if(HintActive)
					if(!completeGame) 
						CompliteGame();
	}
	
	protected override void OnGUI()
	{
		if(!completeGame)
		{
			scale.x = Screen.width/1366.0f;
			scale.y = Screen.height/768.0f;
			// While Alpha is below 0.9 the GUI colour is dimmed by Alpha and the base GUI is
			// skipped.
			if(Alpha < 0.9f)
				GUI.color = new Color(Alpha,Alpha,Alpha,Alpha);
			else
				base.OnGUI();
			Matrix4x4 oldMatrix;
			oldMatrix = GUI.matrix;
			GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
			
			// The shadow label is drawn first so the main label lies over it in the same
			// rectangle.
			GUI.Label(new Rect(433,715,510,40),textGame,textStyleShadow);
			GUI.Label(new Rect(433,715,510,40),textGame,textStyle);
			GUI.matrix = oldMatrix;
		}
	}
	
	public override void CompliteGame()
	{
		completeGame = true;
		GUI_Panel.gp.ShowPanel();
		
		CoreGame.SaveProfile.SaveXML("zone_MI","scene35");
		
		GameObject.Find("FullBlock").collider2D.enabled = true;
		// Z1 removes itself, so the return to the previous scene is triggered once.
		AnimatorEdit.OnClicked += Z1;
		
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Fanfar").transform,"win_start"));
		base.CompliteGame();	
	}
	
	void Z1()
	{
		AnimatorEdit.OnClicked -= Z1;
		FindObjectOfType<PreviusSceneGame>().OnMouseDown();
		
	}
	
}
