/*
 * Pause menu opened from a clickable sprite button. A click cancels pending brush, item, key and
 * camera actions. It freezes animators, audio, playing PlayClip objects, particle systems and
 * iTweens, disables GUI_Panel, and opens an immediate-mode window. Show and Hide fade that window,
 * and its buttons react only after the fade-in has set Enabled. Play undoes the freeze. Options
 * hands control to MenuOptions until its CloseWindow event fires. Save and exit loads MainMenu
 * asynchronously. The last instance to run Start is exposed as MP.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Основная пауза
/// </summary>
public class MenuPause : MonoBehaviour  {
	protected Rect back;
	protected Rect OkRect;
	protected Rect OptionsRect;
	protected Rect SaveAndExitRect;
	protected Rect CaptionPosition;
	private Rect FullBack;	
	
	private Texture2D fullBack;
	protected TextMesh textBtn;
	protected SpriteRenderer fullBlock;
	protected SpriteRenderer mainBtn;
	protected Vector3 scale;
	
	protected Texture2D backText;
	protected string stringToEdit = string.Empty;
	protected string Play;
	protected string Options;
	protected string Exit;
	protected string CaptionText;
	
	protected bool showWindow;
	protected bool Enabled;	
	
	protected ParticleSystem[] PS;
	protected iTween[] itween;
	
	public Sprite Normal;
	public Sprite Hover;
	public Sprite Active;
	
	private float alpha;
	
	public static MenuPause MP;
	
	/// <summary>
	/// The setter never assigns showWindow itself. Show sets it at once, while Hide clears it only
	/// after fading, so OnGUI keeps drawing during the fade-out. Each set also reloads the
	/// localized strings and layout through Calculation.
	/// </summary>
	public bool ShowWindow {
		get { return showWindow; }
		set {
			Calculation();	
			if(value) StartCoroutine(Show());
			else StartCoroutine(Hide());
		}
	}
	
	private void OnMouseEnter() {
		// The hover sprite only appears while the window is closed, but leaving the button always
		// restores Normal.
		if (!ShowWindow) GetComponent <SpriteRenderer>().sprite = Hover;
	}
	
	private void OnMouseExit() {
		GetComponent <SpriteRenderer>().sprite = Normal;
	}
	
	protected virtual void Start() {
		MP = this;
		fullBlock = GameObject.Find("FullBlock").GetComponent<SpriteRenderer>();
		mainBtn = GetComponent<SpriteRenderer>();
		textBtn = GetComponentInChildren<TextMesh>();
		textBtn.text = CoreGame.WRX.GetStringByID("Menu");
		
		backText = Resources.Load("Menu/OptionsWindow/menu_quest_background") as Texture2D;
		fullBack = Resources.Load("GUI_materials/black") as Texture2D;
	}
	
	public void OnMouseDown() {
		if (!ShowWindow) {
			// Each of these singletons is null-checked, so any of them can be absent from the
			// current scene.
			if(Brush.brush != null) Brush.brush.CanselBrush();
			if(Game_05_camera.dp != null) Game_05_camera.dp.MoveBack();
			if(GameKey.GK != null) GameKey.GK.OffKeys();
			if(MoveItem.currMoveItem != null) MoveItem.currMoveItem.CanselItem();
			
			GetComponent<SpriteRenderer>().sprite = Active;
			// This collider is turned back off only at the end of Hide.
			GameObject.Find("AbsoluteBlock").GetComponent<Collider2D>().enabled = true;
			foreach(Animator toStop in FindObjectsOfType(typeof(Animator))) {
				toStop.speed = 0;
			}
			
			AudioListener.pause = true;
			foreach(PlayClip curPS in FindObjectsOfType(typeof(PlayClip))) {
				// Only clips that were playing get Focus set to false. Play resumes only clips
				// with Focus false, so clips that were already stopped stay stopped.
				if( curPS.Clip.isPlaying ) {
					curPS.Clip.Pause();
					curPS.Alpha.Pause();
					curPS.Focus = false;
				}
			}
			
			// The found objects are kept in fields so the Play button resumes the same particle
			// systems and tweens that were paused here.
			PS = FindObjectsOfType(typeof(ParticleSystem)) as ParticleSystem[];
			itween = FindObjectsOfType(typeof(iTween)) as iTween[];
			foreach( ParticleSystem curPS in PS ) curPS.Pause();
			foreach( iTween curPS in itween ) iTween.Pause(curPS.gameObject);
			GUI_Panel.gp.enabled = false;			
			ShowWindow = true;				
		}		
	}
	
	/// <summary>
	/// Coordinates are in a 1366-pixel-wide reference layout that OnGUI scales. The 1920x1080
	/// backdrop is larger than that layout, so after scaling it still spans the screen.
	/// </summary>
	protected virtual void Calculation() {
		Play = CoreGame.WRX.GetStringByID("Play");
		Options = CoreGame.WRX.GetStringByID("Options");
		Exit = CoreGame.WRX.GetStringByID("SaveAndExit");
		CaptionText = CoreGame.WRX.GetStringByID("PauseMenu");
		FullBack = new Rect(0, 0, 1920, 1080);
		back = new Rect( 423, 60, 522, 498);		
		OkRect = new Rect(568, 175, 224, 108);
		OptionsRect = new Rect(568, 285, 224, 108);
		SaveAndExitRect = new Rect(568, 395, 224, 108);
		CaptionPosition = new Rect(568, 105, 220, 40);
	}
	
	public void SetActive(bool state) {
		if(state) {
			GUI.enabled = state;
			GUI.color = new Color(1, 1, 1, 1);
			Enabled = true;
		}else {
			Enabled = false;
		}
	}
	
	public void Update() {
		Vector3 point = Camera.main.WorldToScreenPoint(transform.position);
		// The button sprite and its label fade out as FullBlock becomes opaque. For example, a
		// FullBlock alpha of 0.75 leaves them at 0.25.
		textBtn.color = new Color(textBtn.color.r, textBtn.color.g, textBtn.color.b, 1f - fullBlock.color.a);
		mainBtn.color = new Color(mainBtn.color.r, mainBtn.color.g, mainBtn.color.b, 1f - fullBlock.color.a);
	}
	
	public void OnGUI() {		
		if (ShowWindow) {
			GUI.depth = 2;
			// Both axes use the width ratio, so the layout keeps its proportions. On a 1920-wide
			// screen the scale is about 1.405.
			scale.x = Screen.width / 1366.0f;
			scale.y = Screen.width / 1366.0f;
			scale.z = 1.0f;
			Matrix4x4 T = GUI.matrix;
			GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
			
			// The dark backdrop uses half the window alpha, capped at 0.5. Show can overshoot 1,
			// for example alpha 1.06 gives 0.53, which is then clamped.
			float alphaBlock = alpha - (0.5f * alpha); if(alphaBlock > 0.5f) alphaBlock = 0.5f;
			GUI.color = new Color(1,1,1, alphaBlock);			
			GUI.DrawTexture(FullBack, fullBack);
			
			GUI.color = new Color(1,1,1, alpha);
			GUI.DrawTexture(back, backText);
			GUI.Label(CaptionPosition, CaptionText, CoreGame.gameStyle.CaptionTextStyle);
			
			// Enabled stays false until Show finishes, so clicks during either fade are ignored.
			if (GUI.Button(OkRect, Play, CoreGame.gameStyle.BtnStyleLong) && Enabled) {
				ShowWindow = false;
				foreach(Animator toStop in FindObjectsOfType(typeof(Animator))) {
					if(toStop != null) toStop.speed = 1;
				}
				foreach(AudioSource currSound in FindObjectsOfType(typeof(AudioSource))) {
					AudioListener.pause = false;
				}
				
				foreach(ParticleSystem curPS in PS) {
					if(curPS != null && curPS.IsAlive()) curPS.Play();
				}
				
				foreach(PlayClip curPS in FindObjectsOfType(typeof(PlayClip))) {
					if(!curPS.Focus) {
						curPS.Clip.Play();
					    curPS.Alpha.Play();
					    curPS.Focus = true;
					}
				}
				foreach( iTween curPS in itween ) iTween.Resume(curPS.gameObject);				
				GUI_Panel.gp.enabled = true;
				ShowWindow = false;
			}
			
			if (GUI.Button(OptionsRect, Options, CoreGame.gameStyle.BtnStyleLong) && Enabled) {
				SetActive(false);
				MenuOptions.MO.ShowWindow = true;
				// A handler is added to CloseWindow on every Options click. Each handler puts this
				// window back into its enabled state.
				MenuOptions.MO.CloseWindow += delegate() {
					SetActive(true);
				};
			}
			
			if (GUI.Button(SaveAndExitRect, Exit, CoreGame.gameStyle.BtnStyleLongManyText) && Enabled) {
				CoreGame.CG.StartCoroutine(LoadLevelAs("MainMenu"));
			}
			// The saved matrix is restored so later OnGUI drawing is not scaled by this window.
			GUI.matrix = T;
		}
	}
	
	//--------------ANIMATION--------------
	private IEnumerator Show( ) {		
		showWindow = true;
		alpha = 0;
		while (alpha < 1) {
			// At 4 per second the fade lasts about 0.25 s. Half the alpha is mirrored into
			// CoreGame.alphaBack.
			alpha += 4*Time.deltaTime;
			CoreGame.alphaBack = alpha*0.5f;
		    yield return null;
		}
		Enabled = true;
	}
	
	private IEnumerator Hide () {
		Enabled = false;
		alpha = 1;
		while (alpha > 0) {
			alpha -= 4*Time.deltaTime;
			CoreGame.alphaBack = alpha*0.5f;
		    yield return null;
		}
		GameObject.Find("AbsoluteBlock").GetComponent<Collider2D>().enabled = false;
		showWindow = false;	
	}
	
	/// <summary>
	/// This runs on CoreGame.CG, not on this component. It hides the window, removes CoreGame from
	/// PlayerCamera, and logs the load progress each frame until MainMenu is loaded.
	/// </summary>
	private IEnumerator LoadLevelAs(string s) {		
		GameObject g = GameObject.Find("PlayerCamera");
		ShowWindow = false;
		Destroy(g.GetComponent<CoreGame>());
		AsyncOperation async = Application.LoadLevelAsync(s);
		while (!async.isDone) {
			Debug.Log(async.progress);
			yield return null;
		}
		Debug.Log("Loading complete");
	}
}
