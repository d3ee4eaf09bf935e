/*
 * Holds the game's shared static state, namely the player, the item window, the dialog and the XML
 * text sources, and resets the global flags each time this component wakes. Every frame it hides
 * the hardware cursor again and, outside MainMenu, opens the pause menu on Escape unless a movie
 * is playing. Losing window focus either pauses the game or pauses a playing movie, and stops the
 * music. Regaining focus resumes a ready movie, or resumes the music when no movie exists. It also
 * forwards OnGUI to the dialog and offers helpers that switch a named object's PolygonCollider2D
 * on or off.
 */
using UnityEngine;

public class CoreGame : MonoBehaviour {
	public static Player player = new Player();

	public static GameStyles gameStyle;
	public static WindowPickItem WPI = new WindowPickItem();
	public static GUIDialog GD = new GUIDialog();

	/// <summary>
	/// Static, so the text file is loaded once and shared across scenes. Apply resolves its
	/// messages through it.
	/// </summary>
	public static WriteAndReadXML WRX = new WriteAndReadXML("WS_content.xml");
	public static WriteAndReadXML SaveProfile = new WriteAndReadXML();

	public static CoreGame CG;
	public static bool FocusState;
	public static float  alphaBack;

	GameConfig gameConfig;

	 /// <summary>
	 /// Resets the inventory, map, diary, tutorial and mini-game flags so a newly loaded game
	 /// starts clean. Of the mini-game flags, only Game_6 starts true.
	 /// </summary>
	 void Awake()
	{
		alphaBack = 0;
		gameConfig = new GameConfig ();
		gameConfig.Check ();
		Cursor.SetCursor (null, Vector2.zero, CursorMode.Auto);
		Screen.showCursor = false;

		GlobalConstant.Tutorial = true;

		GlobalConstant._peroYep = false;
		GlobalConstant._mapYep = false;
		GlobalConstant._dairyYep = false;
		GlobalConstant._lupaYep = false;

		player.currSlot = string.Empty;
		player.itemInHand = string.Empty;
		AudioListener.pause = false;
		gameStyle = new GameStyles ();
		KP_action.currKP = null;
		GlobalConstant.currentOpenedKP = null;
		GlobalConstant.current_KP_action = null;
		GlobalConstant._KPopened = false;
		AnimatorEdit.ClearEvents ();

		GlobalConstant.Game_1 = false;
		GlobalConstant.Game_2 = false;
		GlobalConstant.Game_3 = false;
		GlobalConstant.Game_4 = false;
		GlobalConstant.Game_5 = false;
		GlobalConstant.Game_6 = true; // ДЕФОЛТ СОСТОЯНИЕ НА ТУТОРИАЛЬНЫЙ КРЕСТИК
		GlobalConstant.Game_7 = false;//!!! не добавлялось в ЧАТЕ!!!
		GlobalConstant.Game_8 = false;
		GlobalConstant.Game_9 = false;
		GlobalConstant.Game_10 = false;
		GlobalConstant.Game_13 = false;

		OpenMap.OpenEvent = null;
		CloseMap.CloseEvent = null;
		CloseDiary.CloseEvent = null;
		OpenDiary.OpenEvent = null;
		CG = this;
		Application.targetFrameRate = 100;
		WPI.Load ();
		// The component survives scene loads. CompliteGame destroys it before loading the main
		// menu.
		DontDestroyOnLoad (this);
	}
	
	// Use this for initialization
	void Start () 
	{
	}

	// Update is called once per frame
	void Update () 
	{
		// Hidden again every frame because CursorChange draws the cursor itself.
		if(Screen.showCursor)
		{
			Screen.showCursor = false;
		}

		if (Input.GetKeyDown ("escape") && Application.loadedLevelName != "MainMenu")
		{
			if(Movie.movie == null)
			{
				MenuPause.MP.OnMouseDown();
			}
			else
			{
				if(!Movie.movie.MT.isPlaying)
				{
					MenuPause.MP.OnMouseDown();
				}
			}
		}
	}

	void OnApplicationFocus (bool focusStatus)
	{
		FocusState = focusStatus;
		if(Application.loadedLevelName != "MainMenu" && !focusStatus)
		{
			if(Movie.movie == null)
			{
				MenuPause.MP.OnMouseDown();
			}
			else
			{
				if(!Movie.movie.MT.isPlaying)
				{
					MenuPause.MP.OnMouseDown();
				}
				else
				{
					Movie.movie.Focus = false;
					Movie.movie.MT.Pause();
					Movie.movie.audio.Pause();
				}
			}
		}
		// A movie resumes on regaining focus only once it is ready to play.
		if (focusStatus && Movie.movie != null && Movie.movie.MT.isReadyToPlay) 
		{
				Movie.movie.MT.Play ();
				Movie.movie.Focus = true;
				Movie.movie.audio.Play();
		}

		// Music resumes only when no movie exists. Losing focus below stops it whatever the movie
		// state.
		if (MainAudio.MA.Start && focusStatus && !MainAudio.MA.enabled && Movie.movie == null)
		{
			MainAudio.MA.enabled = true;
			MainAudio.MA.audioSource.Play();
		}

		if (MainAudio.MA.Start && ! focusStatus) 
		{
			MainAudio.MA.enabled = false;
			MainAudio.MA.audioSource.Pause();
		}
	}

	 void OnGUI()
	{
		GD.OnGUI ();
	}

	public static void LocingON(string name)
	{
		// Throws if no object has that name or if the object has no PolygonCollider2D.
		GameObject.Find (name).GetComponent<PolygonCollider2D> ().enabled = true;
	}

	public static void LocingOff(string name)
	{
		GameObject.Find (name).GetComponent<PolygonCollider2D> ().enabled = false;
	}


}
