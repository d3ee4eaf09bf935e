using UnityEngine;
using System.Collections;

/// <summary>
/// Base for minigame cameras; holds the shared text styles, hint delay and completion flag read by
/// the loading and leaving scripts.
/// </summary>
public class MainGame : MonoBehaviour {
	
	public float Alpha;
	public bool completeGame;
	protected bool HintActive;
	/// <summary>
	/// Seconds before HintActive turns on; static, so shared by all minigames.
	/// </summary>
	public static float HintTime = 1;
	public Vector3 scale;
	protected string textGame;
	private AudioSource _audio;
	
	/// <summary>
	/// Looked up lazily from Background the first time it is needed.
	/// </summary>
	public AudioSource audioComponent{
		get{
			if(_audio == null)
				_audio = GameObject.Find("Background").GetComponent<AudioSource>();
			return _audio;
		}
		set{_audio = value;}
	}
	
	public GUIStyle textStyle = new GUIStyle(); // Create a new style
	public GUIStyle textStyleShadow = new GUIStyle(); // Create a new style
	
	protected virtual void Start () {
		
		// Add the style properties
		textStyle.font = Resources.Load<Font>("Fonts/ArnoPro-Display_0"); //Set the font
		textStyle.fontSize = 18; //Set the font size
		textStyle.normal.textColor = new Color(1, 0.84f, 0.33f, 1); // Change the font color
		textStyle.fixedHeight = 30; // This is important to set so the text can align vertically
		
		// The shadow copies the main style, then only its colour and a 2,2 pixel offset differ.
		textStyleShadow = new GUIStyle(textStyle);
		textStyleShadow.normal.textColor = new Color(0, 0, 0, 1); // Change the font color
		textStyleShadow.contentOffset = new Vector2(2, 2);
		StartCoroutine("HintFrame");
	}
	
	void Update(){
		
	}
	
	protected virtual void OnGUI () {
		// GUI fades out as CoreGame.alphaBack goes towards 1.
		GUI.color = new Color(1, 1, 1, 1 - CoreGame.alphaBack);
	}
	
	protected IEnumerator HintFrame(){
		yield return new WaitForSeconds(HintTime);
		HintActive = true;
	}
	
	/// <summary>
	/// Swaps the minigame hint back to the normal recovery hint; overrides should call this.
	/// </summary>
	public virtual void CompliteGame(){
		RecoveryHint.RH.SetActiveGame(false);		
		RecoveryHint.RH.SetActive(true);
	}
}
