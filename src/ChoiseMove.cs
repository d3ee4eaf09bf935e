/*
 * Shows a fading modal window for choosing among three game modes, drawn with immediate-mode GUI
 * in a 1366-wide reference space that is scaled to the screen. Open and Close go through the
 * ShowWindow setter, which refreshes the localized texts and rectangles with Calculation and then
 * starts the Show or Hide fade coroutine. OnGUI draws only while showWindow is set. Its buttons
 * act only while Enabled is true, which the coroutines set after a full fade-in and clear before a
 * fade-out. Picking a mode stores it in GlobalConstant and in PlayerPrefs for the current profile,
 * then loads the Intro scene.
 */
using UnityEngine;
using System;
using System.Collections;

public class ChoiseMove : MonoBehaviour
{
	protected Rect back;
	
	protected Rect CasualRect;
	protected Rect ExpertRect;
	
	protected Rect CasualTextRect;
	protected Rect ExpertTextRect;
	
	protected Rect StandartRect;
	protected Rect StandartTextRect;

	protected Rect CaptionPosition;
	protected Vector3 scale;

	protected Texture2D backText;
	protected Texture2D fullback;

	protected string btnCasual;
	protected string btnExpert;

	protected string TextCasual;
	protected string TextExpert;

	protected string CaptionText;


	protected string btnStandart;
	protected string textStandart;
	
	/// <summary>
	/// Static handle to the instance, assigned in Start.
	/// </summary>
	public static ChoiseMove CM;
	protected bool showWindow = false;
	protected bool Enabled;
	private float alpha = 0.0f;
	GUIStyle emptyStyle = new GUIStyle();
	
	/// <summary>
	/// Reading returns showWindow, which stays true during the fade-out until Hide finishes;
	/// writing never sets it directly but recomputes the layout and starts a fade.
	/// </summary>
	protected bool ShowWindow {
		get {
			return showWindow;
		} set {
			Calculation();
			if (value) {
				StartCoroutine (Show ());
			} else {
				StartCoroutine (Hide ());
			}
		}
	}

	public void Open()
	{
		ShowWindow = true;
	}
	
	public void Close()
	{
		ShowWindow = false;
	}

	protected virtual void Start()
	{
		CM = this;
		backText = Resources.Load<Texture2D>("Menu/window_m");
		fullback = Resources.Load<Texture2D>("GUI_materials/black");
	}

	/// <summary>
	/// Protected virtual, so a subclass can replace the texts and rectangles; all rectangles are in
	/// the 1366-wide reference space that OnGUI scales.
	/// </summary>
	protected virtual void Calculation()
	{
		btnCasual = CoreGame.WRX.GetStringByID("Casual");
		btnExpert = CoreGame.WRX.GetStringByID("Expert");
		btnStandart = CoreGame.WRX.GetStringByID("Standart");
		
		TextCasual = CoreGame.WRX.GetStringByID("TextCasual");
		TextExpert = CoreGame.WRX.GetStringByID("TextExpert");
		textStandart = CoreGame.WRX.GetStringByID("TextStandart");
		
		CaptionText = CoreGame.WRX.GetStringByID("Mode");


		back = new Rect(303, 100, 767, 520);

		CasualRect = new Rect(335, 455, 224, 108);
		ExpertRect = new Rect(815, 455, 224, 108);

		CasualTextRect = new Rect(335, 150, 215, 250);
		ExpertTextRect = new Rect(815, 150, 224, 250);

		CaptionPosition = new Rect(575, 140, 230, 40);

		StandartRect = new Rect(575, 455, 224, 108);
		StandartTextRect = new Rect(575, 150, 224, 250);
	}

	/// <summary>
	/// Sets whether the buttons react; turning it on also resets GUI.enabled and GUI.color to
	/// opaque white.
	/// </summary>
	public void SetActive(bool state)
	{
		if (state) {
			GUI.enabled = state;
			GUI.color = new Color(1, 1, 1, 1);
			Enabled = true;
		} else {
			Enabled = false;
		}
	}

	public void OnGUI()
	{
		if (ShowWindow) {
			GUI.depth = 2;
			// Both axes use Screen.width, so the layout keeps its proportions; e.g. a
			// 2732-pixel-wide screen gives scale 2, and back then spans 1534 by 1040 pixels.
			scale.x = Screen.width/ 1366.0f;
			scale.y = Screen.width/ 1366.0f;
			scale.z = 1;
			Matrix4x4 svMat = GUI.matrix; // save current matrix
			
			// substitute matrix - only scale is altered from standard
			GUI.matrix = Matrix4x4.TRS( Vector3.zero, Quaternion.identity, scale );
			// The dim overlay runs at half the window alpha, so it reaches 0.5 when the window is
			// fully shown.
			GUI.color = new Color (1f, 1f, 1f, alpha - 0.5f*alpha);
			GUI.DrawTexture (new Rect (0, 0, 1920, 1080), fullback);
			GUI.color = new Color (1f, 1f, 1f, alpha);

			GUI.Box (back, backText, emptyStyle);

			GUI.Label(CasualTextRect, TextCasual, CoreGame.gameStyle.TextStyle);
			GUI.Label(ExpertTextRect, TextExpert, CoreGame.gameStyle.TextStyle);
			GUI.Label(StandartTextRect, textStandart, CoreGame.gameStyle.TextStyle);
			GUI.Label(CaptionPosition, CaptionText, CoreGame.gameStyle.CaptionTextStyle );

			if (GUI.Button(CasualRect, btnCasual, CoreGame.gameStyle.BtnStyleLong) && Enabled)
			{
				GlobalConstant.mode = GlobalConstant.Mode.Casual;

				// Starting any mode clears a set completed-game flag and rewrites the profile
				// before the new mode is saved.
				if (PlayerPrefs.GetInt(Profile.CurrentName + "_CompliteGame") == 1)
				{
					PlayerPrefs.SetInt(Profile.CurrentName + "_CompliteGame", 0);
					CoreGame.SaveProfile.RewriteProfile(Profile.CurrentName);
				}

				// Mode codes 1, 2 and 3 go with Casual, Standart and Expert; only Casual turns the
				// tutorial on.
				PlayerPrefs.SetInt (Profile.CurrentName + "_Mode", 1);
				PlayerPrefs.SetInt (Profile.CurrentName + "_Tutor", 1);

				GlobalConstant.Tutorial = true;

				PlayerPrefs.Save();

				Close ();
				// Started on CoreGame.CG's component rather than this one, after Close has begun
				// the fade-out.
				CoreGame.CG.StartCoroutine (MainMenu.MM.LoadScenes("Intro"));
			}

			if (GUI.Button(StandartRect, btnStandart, CoreGame.gameStyle.BtnStyleLong) && Enabled)
			{
				GlobalConstant.mode = GlobalConstant.Mode.Standart;
				
				if (PlayerPrefs.GetInt(Profile.CurrentName + "_CompliteGame") == 1)
				{
					PlayerPrefs.SetInt(Profile.CurrentName + "_CompliteGame", 0);
					CoreGame.SaveProfile.RewriteProfile(Profile.CurrentName);
				}
				
				PlayerPrefs.SetInt (Profile.CurrentName + "_Mode", 2);
				PlayerPrefs.SetInt (Profile.CurrentName + "_Tutor", 0);

				GlobalConstant.Tutorial = false;
				
				PlayerPrefs.Save();
				
				Close ();
				CoreGame.CG.StartCoroutine (MainMenu.MM.LoadScenes("Intro"));
			}

			if (GUI.Button(ExpertRect, btnExpert, CoreGame.gameStyle.BtnStyleLong) && Enabled)
			{
				GlobalConstant.mode = GlobalConstant.Mode.Expert;

				if (PlayerPrefs.GetInt(Profile.CurrentName + "_CompliteGame") == 1)
				{
					PlayerPrefs.SetInt(Profile.CurrentName + "_CompliteGame", 0);
					CoreGame.SaveProfile.RewriteProfile(Profile.CurrentName);
				}

				PlayerPrefs.SetInt (Profile.CurrentName + "_Mode", 3);
				PlayerPrefs.SetInt (Profile.CurrentName + "_Tutor", 0);

				GlobalConstant.Tutorial = false;
				
				PlayerPrefs.Save();
				
				Close ();
				CoreGame.CG.StartCoroutine (MainMenu.MM.LoadScenes("Intro"));
			}

			// Drawn after the mode buttons, so a click on one of them is taken by that button
			// first; this invisible full-screen button catches every other click.
			if (GUI.Button(new Rect(0, 0, 1366, 768), string.Empty, emptyStyle) && Enabled)
			{
				// Input.mousePosition counts y from the bottom in screen pixels, so y is flipped
				// and both values are divided by scale into GUI space; e.g. at scale 2 a click at
				// x 500 maps to 250, left of back (which starts at 303), and returns to the main
				// menu.
				if(!back.Contains(new Vector2((Input.mousePosition.x/scale.x), (Screen.height - Input.mousePosition.y)/scale.y)))
				{
					ShowWindow = false;
					MainMenu.MM.ShowWindow = true;
				}

			}
			// Restoring the matrix keeps the scaling from affecting other OnGUI drawing.
			GUI.matrix = svMat; // restore matrix
		}
	}

	/// <summary>
	/// At 4 alpha per second the fade takes about a quarter second, and alpha may end slightly
	/// above 1.
	/// </summary>
	private IEnumerator  Show()
	{
		showWindow = true;
		
		alpha = 0.0f;
		while (alpha < 1.0f)
		{
			alpha += 4.0f*Time.deltaTime;
			yield return null;
		}
		Enabled = true;
	}
	
	private IEnumerator  Hide()
	{
		// Cleared first so no button fires while the window fades out.
		Enabled = false;
		alpha = 1f;
		while (alpha > 0.0f)
		{
			alpha -= 4.0f*Time.deltaTime;
			yield return null;
		}
		showWindow = false;
	}
}
