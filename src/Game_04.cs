/*
 * Runs the lamp-swapping wire puzzle. StartGame_04 calls Play to collect the lamps of three wires
 * and then runs Show. Once Target1 and then Target2 are assigned, the two lamps trade wattages and
 * labels, every wire is summed again, and wires that hit their targets light up. When all three
 * match, the game completes: it saves scene state, plays a fanfare and, on the next AnimatorEdit
 * click, reloads scene10.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Game_04: MainGame
{
		private GameObject target1;
		private GameObject target2;

		/// <summary>
		/// Wire_1 and Wire_3 both hold right_1, so a lamp swapped into that socket changes two sums
		/// at once.
		/// </summary>
		public List<GameObject> Wire_1 = new List<GameObject> ();
		public List<GameObject> Wire_2 = new List<GameObject> ();
		public List<GameObject> Wire_3 = new List<GameObject> ();

		/// <summary>
		/// Target wattage sums per wire: Wire_1 must total 140, Wire_2 300 and Wire_3 170.
		/// </summary>
		public int w_1 = 140;
		public int w_2 = 300;
		public int w_3 = 170;

		public AudioClip soundSelect;
		public AudioClip soundClick;

		public static Game_04 Game;

		public GameObject Target1 {
			get {
				return target1;
			}
			set {
				target1 = value;
			}
		}

		/// <summary>
		/// Target1 must be set first. Assigning Target2 runs SwapLamp on the pair at once, restores
		/// both lamps' default shader and clears both targets, so each pair of assignments makes
		/// exactly one swap.
		/// </summary>
		public GameObject Target2 {
			get {
				return target2;
			}
			set {
				target2 = value;
				//SWAP
				SwapLamp ();

				target1.GetComponent<EmmisionObject>().mt.shader = Shader.Find ("Sprites/Default");
				target2.GetComponent<EmmisionObject>().mt.shader = Shader.Find ("Sprites/Default");

				target1 = null;
				target2 = null;
			}
		}

		// Set in Awake, as LoadGame's OnLevelWasLoaded uses it before Start.
		void Awake ()
		{
				Game = this;
		}

		protected override void Start ()
		{
				textGame = CoreGame.WRX.GetStringByID("Game_4");
				base.Start ();
				// scale maps the 1366x768 layout to the real screen; at 1920x1080 it is about
				// 1.406 on both axes.
				scale.x = Screen.width / 1366.0f;
				scale.y = Screen.height / 768.0f;
				scale.z = 1;

				textStyle.wordWrap = true;
				textStyle.alignment = TextAnchor.MiddleCenter;

				textStyleShadow.wordWrap = true;
				textStyleShadow.alignment = TextAnchor.MiddleCenter;

		}

		public void Play ()
		{
				audioComponent = GameObject.Find ("Background").GetComponent<AudioSource> ();
				soundSelect = Resources.Load<AudioClip> ("04/04_mi_snd/set_light_to_start");
				soundClick = Resources.Load<AudioClip> ("04/04_mi_snd/provoda_snd");

				Wire_1.Add (GameObject.Find ("left_1"));
				Wire_1.Add (GameObject.Find ("right_1"));

				Wire_2.Add (GameObject.Find ("left_2"));
				Wire_2.Add (GameObject.Find ("left_3"));
				Wire_2.Add (GameObject.Find ("right_3"));

				Wire_3.Add (GameObject.Find ("right_2"));
				Wire_3.Add (GameObject.Find ("right_1"));

				foreach (GameObject go in Wire_1){
						go.GetComponent<SpriteRenderer> ().enabled = true;
						go.GetComponent<EmmisionObject> ().labelWatt.GetComponent<SpriteRenderer> ().enabled = true;
				}
				foreach (GameObject go in Wire_2){
						go.GetComponent<SpriteRenderer> ().enabled = true;
						go.GetComponent<EmmisionObject> ().labelWatt.GetComponent<SpriteRenderer> ().enabled = true;
				}

				foreach (GameObject go in Wire_3){
						go.GetComponent<SpriteRenderer> ().enabled = true;
						go.GetComponent<EmmisionObject> ().labelWatt.GetComponent<SpriteRenderer> ().enabled = true;
				}

		}

		protected override void OnGUI ()
		{
				if (GlobalConstant.Game_4) {
					if (!completeGame) {
						scale.x = Screen.width / 1366.0f;
						scale.y = Screen.height / 768.0f;
				
						// Until Alpha reaches 0.9 the text fades in through GUI.color and
						// base.OnGUI is skipped.
						if (Alpha < 0.9f) {
							GUI.color = new Color (Alpha, Alpha, Alpha, Alpha);
						} else {
							base.OnGUI ();
						}
				
						Matrix4x4 svMat = GUI.matrix; 
								// Save current Matrix

								GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
								// The shadow label is drawn first in the same rect, so the main
								// text lands on top of it.
								GUI.Label (new Rect (433, 715, 510, 40), textGame, textStyleShadow);
								GUI.Label (new Rect (433, 715, 510, 40), textGame, textStyle);
						        GUI.matrix = svMat;  // Restore Matrix
			    }
				} 
		}

		void Update(){
				// Debug shortcut: with cheats on, P completes the running puzzle once a hint is
				// active.
				if(GameConfig.Cheats){
						if (Input.GetKeyDown ("p")) {
								if (GlobalConstant.Game_4) {
										if (HintActive && !completeGame) {
												CompliteGame ();
										}
								}
						}
				}
		}

		public IEnumerator Show ()
		{
			EmmisionObject[] ee;

			// Each lamp is highlighted in turn for 0.2 seconds, so the pass lasts 0.2 seconds per
			// lamp.
			ee = (EmmisionObject[])FindObjectsOfType(typeof(EmmisionObject));
			foreach(EmmisionObject eo in ee){
				eo.OnMouseEnter ();
	        	yield return new WaitForSeconds (.2f);
				eo.OnMouseExit ();
			}
		}

		/// <summary>
		/// Sums Watt over the wire's lamps and compares the total with the target; an empty list
		/// sums to 0. For instance, if left_1 held 60 and right_1 held 80, Wire_1 would total 140
		/// and pass.
		/// </summary>
		private bool CheckWatt(List<GameObject> go, int watt){
			int currWatt = 0;
			foreach (GameObject g in go) {
				currWatt = currWatt + g.GetComponent<EmmisionObject> ().Watt;
			}

			if (currWatt == watt) {
				return true;		//Всё верно
			} else {
				return false;		//Не верно
			}
		}


		/// <summary>
		/// Turns the sr of every lamp on the wire on or off together.
		/// </summary>
		private void EnableElectr(List<GameObject> go, bool b){
			foreach (GameObject g in go) {
				g.GetComponent<EmmisionObject> ().sr.enabled = b;
			}
		}

		private void SwapLamp(){
				//Провіряє чи лампочка на своєму місці.
				//Якщо повернута в інший бік, то повертає лампочку в бажаний бік

				Vector3 t1Pos = new Vector3 ();
				Vector3 t2Pos = new Vector3 ();


				EmmisionObject t1 = target1.GetComponent<EmmisionObject> ();
				EmmisionObject t2 = target2.GetComponent<EmmisionObject> ();


				// Label positions are read before the swap, so after the exchange each label is
				// placed where the other lamp's label was.
				t1Pos = t1.labelWatt.position;
				t2Pos = t2.labelWatt.position;

				//Вата 
				int r1; 
				r1 = t1.Watt;

				//Лейбл
				Transform r2;
				r2 = t1.labelWatt;

				//Свапаем Вата и Лейбл
				t1.Watt = t2.Watt;
				t2.Watt = r1;

				t1.labelWatt = t2.labelWatt;
				t2.labelWatt = r2;

				//Раставляем Лейбл по местам.
				t1.labelWatt.position = t1Pos;
				t2.labelWatt.position = t2Pos;

					//Оба левые
				if (t1.gameObject.name.Contains ("left") && t1.labelWatt.name.Contains ("left")) {
					t1.labelWatt.rotation = Quaternion.Euler (0, 0, 0);
						
				}
				//Левая воткнута правая в левом углу
				if (t1.gameObject.name.Contains ("left") && t1.labelWatt.name.Contains ("right")) {
					t1.labelWatt.rotation = Quaternion.Euler (0, 0, 25);
				}

					//Оба правые
				if (t1.gameObject.name.Contains ("right") && t1.labelWatt.name.Contains ("right")) {
				t1.labelWatt.rotation = Quaternion.Euler (0, 0, 0);
				}
				//Правая воткнута левая в правом углу
				if (t1.gameObject.name.Contains ("right") && t1.labelWatt.name.Contains ("left")) {
				t1.labelWatt.rotation = Quaternion.Euler (0, 0, -25);
				}


					//Оба левые
				if (t2.gameObject.name.Contains ("left") && t2.labelWatt.name.Contains ("left")) {
					t2.labelWatt.rotation = Quaternion.Euler (0, 0, 0);

				}
					//Левая воткнута правая в левом углу
				if (t2.gameObject.name.Contains ("left") && t2.labelWatt.name.Contains ("right")) {
					t2.labelWatt.rotation = Quaternion.Euler (0, 0, 25);
				}

					//Оба правые
				if (t2.gameObject.name.Contains ("right") && t2.labelWatt.name.Contains ("right")) {
					t2.labelWatt.rotation = Quaternion.Euler (0, 0, 0);
				}
					//Правая воткнута левая в правом углу
				if (t2.gameObject.name.Contains ("right") && t2.labelWatt.name.Contains ("left")) {
					t2.labelWatt.rotation = Quaternion.Euler (0, 0, -25);
				}


				//--------------WIRE_1-----------------
				if (CheckWatt (Wire_1, w_1) == true) {
						//Сумма равна целевому 
						EnableElectr (Wire_1, true);	//Врубает всю эл. цепь
				} else {
						//Не задействуем
						EnableElectr (Wire_1, false);	//Выключаем всю эл. цепь
				}

				//--------------WIRE_2-----------------

				if (CheckWatt (Wire_2, w_2) == true) {
						//Сумма равна целевому 
						EnableElectr (Wire_2, true);
						//Врубает всю эл. цепь
				} else {
						//Не задействуем
						EnableElectr (Wire_2, false);	//Выключаем всю эл. цепь
				}

				//--------------WIRE_3-----------------

				if (CheckWatt (Wire_3, w_3) == true) {
						//Сумма равна целевому 
						EnableElectr (Wire_3, true);	//Врубает всю эл. цепь
				} else {
						//Не задействуем
						EnableElectr (Wire_3, false);	//Выключаем всю эл. цепь
				}

				//---------------------------------

				if (CheckWatt (Wire_1, w_1) == true &&
				    CheckWatt (Wire_2, w_2) == true &&
				    CheckWatt (Wire_3, w_3) == true) {
						// Reached only when all three wires are on target after the same swap;
						// each wire is lit or darkened on its own before this, so partial progress
						// shows first.
						CompliteGame ();
				}


		}

		public override void CompliteGame ()
		{
				// Completion records the puzzle's results for scene10 through SaveProfile: zone
				// states, hints, an animation state and a sprite.
				GUI_Panel.gp.ShowPanel ();
				completeGame = true;
				GUI_Panel.gp.enabled = true;
			
				CoreGame.SaveProfile.SaveXML ("zone_MI", "scene10");
				CoreGame.SaveProfile.SaveXML ("zone_KP_tesla", "Collider", "scene10");
				CoreGame.SaveProfile.SaveHint ("zone_KP_tesla", true, true, 0, "scene10");
				CoreGame.SaveProfile.SaveHint ("i10_heart", true, true, 0, "scene10");
				CoreGame.SaveProfile.SaveAnimationState ("recovery", "recovery", "scene10");
				CoreGame.SaveProfile.SaveXML ("a10_light_mi", "SpriteOn", "scene10");
				// FullBlock's collider is turned on and Z1 is hooked to AnimatorEdit.OnClicked
				// while the fanfare plays. Z1 unhooks itself, then reloads scene10 and destroys
				// this component.
				GameObject.Find ("FullBlock").GetComponent<Collider2D> ().enabled = true;
				AnimatorEdit.OnClicked += Z1;
				StartCoroutine(AnimatorEdit.FinishAnimation (GameObject.Find ("Fanfar").transform, "win_start"));
				base.CompliteGame ();
				
		}

		private void Z1(){
				AnimatorEdit.OnClicked -= Z1;
				Application.LoadLevel ("scene10");
				Destroy (this);
		}
}
