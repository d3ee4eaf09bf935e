/*
 * Confirmation window shown when the game is finished, offering to play again. Open and Close
 * drive ShowWindow, which fades the window in or out. Both the OK and Cancel buttons hide the
 * window and call Complite. Complite keeps this object across the MainMenu load and marks the
 * current profile as having completed the game. After the load and a 0.4 s wait, it hides
 * MainMenu, shows MenuCredits and removes this component.
 */
using UnityEngine;
using System.Collections;


/// <summary>
/// Окно предложения пройти игру заново
/// </summary>
public class Menu_Again_alpha : MonoBehaviour {
	protected Rect back;
	protected Rect OkRect;
	protected Rect CanselRect;
	protected Rect TextRect;
	protected Rect CaptionPosition;

	protected Vector3 scale;
	
	protected Texture2D backText;
	
	private Rect FullBack;	
	private Texture2D fullBack;
	
	protected string ok;
	protected string no;
	protected string Text;
	protected string CaptionText;
	
	public static Menu_Again_alpha MA;
	
	protected bool showWindow;
	protected bool Enabled;	
	
	private float alpha;
	
	/// <summary>
	/// Unlike the other menus, Enabled follows the new value at once. The collider is enabled on
	/// both open and close and is disabled only by the button handlers.
	/// </summary>
	protected bool ShowWindow {
		get { return showWindow;}
		set {
			GetComponent<Collider2D>().enabled = true;
			Calculation();
			if(value) StartCoroutine(Show());
			else StartCoroutine(Hide());	
			Enabled = value;
		}
	}
	
	public void Open() { ShowWindow = true; }
	public void Close() { ShowWindow = false; }
	
	protected virtual void Start() {
		MA = this;
		backText = Resources.Load("Menu/ConfirmProfile/confirm_background") as Texture2D;
	}
	
	protected virtual void Calculation() {
		fullBack = Resources.Load("GUI_materials/black") as Texture2D;
		ok = CoreGame.WRX.GetStringByID( "Okay" );
		no = CoreGame.WRX.GetStringByID( "Cansel" );
		Text = CoreGame.WRX.GetStringByID( "TextAgainGame" );
		CaptionText = CoreGame.WRX.GetStringByID( "AgainGame" );
		FullBack = new Rect(0, 0, 1920, 1080);
		back = new Rect(430, 200, 514, 372);
		OkRect = new Rect(455, 445, 224, 108);
		CanselRect = new Rect(695, 445, 224, 108);
		TextRect = new Rect(580, 315, 210, 50);
		CaptionPosition = new Rect(575, 235, 230, 40);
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
	
	public void OnGUI() {		
		if (ShowWindow) {
			GUI.depth = 2;
			scale.x = Screen.width / 1366.0f;
			scale.y = Screen.width / 1366.0f;
			scale.z = 1.0f;
			Matrix4x4 T = GUI.matrix;
			GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
			
			// The backdrop's alpha is half the window alpha and is not capped.
			GUI.color = new Color(1,1,1, alpha - (0.5f * alpha));
			GUI.DrawTexture(FullBack, fullBack);
			
			GUI.color = new Color(1,1,1, alpha);
			GUI.DrawTexture(back, backText);
			GUI.Label(TextRect, Text, CoreGame.gameStyle.TextStyle);
			GUI.Label(CaptionPosition, CaptionText, CoreGame.gameStyle.CaptionTextStyle);
			
			// Neither OK nor Enabled is gated on the fade, so OK reacts from the first frame the
			// window is drawn.
			if (GUI.Button(OkRect, ok, CoreGame.gameStyle.BtnStyleLong)) {
				ShowWindow = false;
				GetComponent<Collider2D>().enabled = false;
				Complite();
			}
			
			// alpha equals exactly 1 only after Show has finished and clamped it. During fade-in
			// or fade-out, Cancel does nothing.
			if (GUI.Button(CanselRect, no, CoreGame.gameStyle.BtnStyleLong) && alpha == 1) {
				Close();
				GetComponent<Collider2D>().enabled = false;
				Complite();
			}
			
			GUI.matrix = T;
		}
	}
	
	//--------------ANIMATION--------------
	private IEnumerator Show( ) {		
		showWindow = true;
		alpha = 0;
		while (alpha < 1) {
			alpha += 4*Time.deltaTime;
		    yield return null;
		}
		// The clamp makes the exact comparison for Cancel reachable. For example, 0.98 plus 0.067
		// gives 1.047, which becomes 1.
		alpha = 1;
	}
	
	private IEnumerator Hide () {	
		alpha = 1;
		while (alpha > 0) {
			alpha -= 4*Time.deltaTime;
		    yield return null;
		}
		showWindow = false;	
	}
	
	public void Complite() {
		// The object is kept through the scene change so the LoadLevelAs coroutine can continue
		// after MainMenu loads.
		DontDestroyOnLoad(this);
		StartCoroutine(LoadLevelAs());		
	}

	private IEnumerator LoadLevelAs() {		
		GameObject g = GameObject.Find("PlayerCamera");
		// The flag is stored per profile, under the profile name followed by "_CompliteGame".
		PlayerPrefs.SetInt(Profile.CurrentName+"_CompliteGame", 1);
		Destroy(g.GetComponent<CoreGame>());
		AsyncOperation async = Application.LoadLevelAsync("MainMenu");
		while (!async.isDone) {
			Debug.Log(async.progress);
			yield return null;
		}
		
		// The wait runs after the load completes and before MainMenu.MM and MenuCredits.MC are
		// used.
		yield return new WaitForSeconds(0.4f);
		MainMenu.MM.ShowWindow = false;
		MenuCredits.MC.ShowWindow = true;
		Debug.Log("Loading complete");
		// Only this component is destroyed. The GameObject kept by DontDestroyOnLoad remains.
		Destroy(this);
	}	
}
