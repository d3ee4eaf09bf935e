/*
 * Runs the camera repair puzzle, in which 16 debris parts are picked up and each is dropped on its
 * matching object. Its static fields are the state shared with DebrisPick, PartPick and Backhome:
 * part counts the parts left, pickPart and dp mark the part being carried, and GC points at this
 * instance. StartGame_05 calls Play to fly the parts in. PartPick calls CompliteGame when part
 * reaches 0, which greys in all debris and then steps through two click handlers, Z1 then Z2.
 */
using UnityEngine;

public class Game_05_camera : MainGame
{

		public static int part = 16;					// кол-во деталей,
		public static bool pickPart = false;
		public static DebrisPick dp;
		public static Game_05_camera GC;
		public AudioClip soundSelect;
		public AudioClip soundUp;
		public AudioClip soundDown;


		// Set in Awake, as LoadGame's OnLevelWasLoaded uses it before Start.
		void Awake ()
		{
				GC = this;
		}

		protected override void Start ()
		{
				// Static fields outlive a scene load, so they are reset here for each new run.
				pickPart = false;
				dp = null;
				part = 16;
				textGame = CoreGame.WRX.GetStringByID("Game_5");
				base.Start ();
				part = 16;
				scale.x = Screen.width / 1366.0f;
				scale.y = Screen.height / 768.0f;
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
				if (GlobalConstant.Game_5) {
						if (!completeGame) {
								scale.x = Screen.width / 1366.0f;
								scale.y = Screen.height / 768.0f;

								if (Alpha < 0.9f) {
										GUI.color = new Color (Alpha, Alpha, Alpha, Alpha);
								} else {
										base.OnGUI ();
								}

								Matrix4x4 svMat = GUI.matrix; 
								// Save current Matrix

								GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
								GUI.Label (new Rect (433, 715, 510, 40), textGame, textStyleShadow);
								GUI.Label (new Rect (433, 715, 510, 40), textGame, textStyle);
								GUI.matrix = svMat;  // Restore Matrix
						}
				} 
		}

		#region Открывание деталей
		public void Play ()
		{
				audioComponent = GameObject.Find ("Background").GetComponent<AudioSource> ();
				soundSelect = Resources.Load<AudioClip> ("05/05_mi_snd/set_part_to_start_snd");
				soundUp = Resources.Load<AudioClip> ("05/05_mi_snd/mouse_up_part_snd");
				soundDown = Resources.Load<AudioClip> ("05/05_mi_snd/mouse_down_part_snd");

				// Parts are laid out only while zone_MI_IE's collider is off; Z2 turns that
				// collider on once the puzzle is finished.
				if (!GameObject.Find("zone_MI_IE").GetComponent<Collider2D>().enabled)
				{
						// Sprites under debris are hidden and their colliders enabled, then every
						// DebrisPick under debrisUncollect flies in via MoveStart.
						foreach (SpriteRenderer t in GameObject.Find ("debris").GetComponentsInChildren<SpriteRenderer>()) 
						{
								if (t != null)
										t.enabled = false;
						}
						//Включаем все коллайдеры
						foreach (Collider2D t in GameObject.Find ("debris").GetComponentsInChildren<Collider2D>())
						{
								if (t != null)
										t.enabled = true;
						}
						//Открываем части
						foreach (DebrisPick t in GameObject.Find("debrisUncollect").GetComponentsInChildren<DebrisPick>())
						{
								if (t != null)
										t.MoveStart ();
						}
				}
		}
		#endregion

		public override void CompliteGame ()
		{
				completeGame = true;
				LoadCompliteGame ();
				// The loose parts are deactivated, and LoadCompliteGame has already shown the
				// sprites under debris greyed.
				GameObject.Find("debrisUncollect").SetActive(false);
				GUI_Panel.gp.ShowPanel ();
				
				CoreGame.SaveProfile.SaveXML ("zone_MI_IE", "Collider", Application.loadedLevelName);
				CoreGame.SaveProfile.SaveAnimationState ("MI_result", "plavaet_ie", Application.loadedLevelName);
				GameObject.Find ("FullBlock").GetComponent<Collider2D> ().enabled = true;
				// Z1 waits on AnimatorEdit.OnClicked. Each handler unhooks itself and Z1 hooks Z2,
				// so two clicks run them in order.
				AnimatorEdit.OnClicked += Z1;
				StartCoroutine (AnimatorEdit.FinishAnimation (GameObject.Find ("Fanfar").transform, "win_start"));
				base.CompliteGame ();
		}

		void Update(){
				if(GameConfig.Cheats){
						if (Input.GetKeyDown ("p")) {
								if (GlobalConstant.Game_5) {
										if (HintActive && !completeGame) {
												CompliteGame ();
										}
								}
						}
				}
		}
		
		public void LoadCompliteGame ()
		{
				foreach (SpriteRenderer t in GameObject.Find ("debris").GetComponentsInChildren<SpriteRenderer>()) {
						t.enabled = true;
						// Each sprite gets the particle shader tinted 0.3 grey, the same look
						// PartPick gives a filled spot.
						t.material.shader = Shader.Find ("Particles/Alpha Blended");
						t.material.SetColor ("_TintColor", new Color (0.3f, 0.3f, 0.3f, 1));
				}
		}

		private void Z1(){
				AnimatorEdit.OnClicked -= Z1;
				AnimatorEdit.OnClicked += Z2;

				// GameObject.Find returns only active objects, so hiding debris is skipped when it
				// is already inactive.
				if (GameObject.Find("debris")!=null){
						GameObject.Find("debris").SetActive(false);
				}

				StartCoroutine(AnimatorEdit.FinishAnimation (GameObject.Find("MI_result"
						).transform,"player_win"));
		}

		private void Z2(){
				GameObject.Find ("FullBlock").GetComponent<Collider2D> ().enabled = false;
				AnimatorEdit.OnClicked -= Z2;
				GameObject.Find ("zone_MI_IE").GetComponent<Collider2D> ().enabled = true;
				GameObject.Find("zone_MI_IE").GetComponent<HintOnHog>().SetActive(true, true);
		}
}
