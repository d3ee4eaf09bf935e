/*
 * Lets the player pick up one debris part and drag it with the mouse. A click records the part in
 * Game_05_camera's static pickPart and dp fields. The MovePart coroutine then follows the cursor
 * until move turns false, which PartPick sets on a drop and MoveBack sets via Backhome.
 */
using UnityEngine;
using System.Collections;

public class DebrisPick : MonoBehaviour
{ 
		Material mt;
		private bool Move=false;
		Vector3 oldPos;

		/// <summary>
		/// Setting move plays the up or down sound and sets every collider under debrisUncollect to
		/// the opposite of move, so they are off while a part is held and on again when it is
		/// released.
		/// </summary>
		public bool move {
				get { return Move; }
				set {
						Move = value;
						if (value) {
								
								
								Game_05_camera.GC.audioComponent.clip = Game_05_camera.GC.soundUp;
								Game_05_camera.GC.audioComponent.Play ();
								
								foreach (Collider2D col in GameObject.Find("debrisUncollect").GetComponentsInChildren<Collider2D>()) {
										col.enabled=!value;
								}
						} else {
								Game_05_camera.GC.audioComponent.clip = Game_05_camera.GC.soundDown;
								Game_05_camera.GC.audioComponent.Play();
								
								foreach (Collider2D col in GameObject.Find("debrisUncollect").GetComponentsInChildren<Collider2D>()) {
										col.enabled=!value;
								}
						} 
				}
		}

		void OnMouseEnter ()
		{
				if (Game_05_camera.pickPart==false) {
						// Only set on hover, so OnMouseExit without a prior enter
						// would hit a null mt.
						mt = GetComponent<SpriteRenderer> ().material;
						mt.shader = Shader.Find ("Particles/Alpha Blended");
						mt.SetColor ("_TintColor", new Color (0.6f, 0.6f, 0.6f, 1));
				}
		}

		public void OnMouseExit ()
		{
				if (Game_05_camera.pickPart==false) {
						mt.shader = Shader.Find ("Sprites/Default");
				}
		}

		public void OnMouseDown ()
		{
				if (Game_05_camera.pickPart==false) {
						// blockBrush's collider is on only while a part is held; MoveBack and
						// PartPick turn it off again.
						GameObject.Find ("blockBrush").GetComponent<Collider2D> ().enabled = true;
						Game_05_camera.pickPart = true;
						CursorChange.Cursor.Off = true;
						try {		
								if (mt != null)
										mt.shader = Shader.Find ("Sprites/Default");
			
								foreach (Collider2D col in GameObject.Find("debrisUncollect").GetComponentsInChildren<Collider2D>()) {
										col.enabled=false;
								}
								Game_05_camera.dp=this;
								move = true;

								StartCoroutine ("MovePart");
						} catch {
						}
				}
		}

		IEnumerator MovePart ()
		{
				oldPos = transform.position;
				float mz=transform.position.z;
				while (move) {
						Vector2 mp = Camera.main.ScreenToWorldPoint (Input.mousePosition);
						// Inside the strip between x -3 and 3, y is kept at -1.5 or above: a mouse
						// at (1, -2.4) puts the part at (1, -1.5), while a mouse at (4, -2.4)
						// leaves it at (4, -2.4). A z of -9.7 draws it in front while dragging.
						if(mp.y<-1.5f && mp.x>-3 && mp.x<3)
						{
								transform.position = new Vector3 (mp.x, -1.5f, -9.7f);
						}else{
								transform.position = new Vector3 (mp.x, mp.y, -9.7f);
						}
						yield return null;
				}
				//MOVE BACK
				transform.position=new Vector3(transform.position.x,transform.position.y,mz);
				Game_05_camera.GC.audioComponent.clip = Game_05_camera.GC.soundDown;
				Game_05_camera.GC.audioComponent.Play();
				
				Game_05_camera.pickPart = false;
				GetComponent<Collider2D> ().enabled = true;
				Game_05_camera.dp=null;
		}

		public void MoveStart ()
		{			
				GetComponent<SpriteRenderer> ().enabled = true;
				oldPos = transform.position;
				// The part jumps to the object named after it plus f and tweens back to its
				// resting place over 1.5 seconds; iTween calls ColliderON when the tween ends.
				transform.position=GameObject.Find(name+"f").transform.position; 
				iTween.MoveTo (gameObject, iTween.Hash ("position", oldPos, "time", 1.5f, "oncomplete", "ColliderON"));
		}

		void ColliderON ()
		{
				GetComponent<Collider2D> ().enabled = true;
		}

		public void MoveBack ()
		{
				
				CursorChange.Cursor.Off = false;
				GameObject.Find ("blockBrush").GetComponent<Collider2D> ().enabled = false;
				
				transform.position = oldPos;
				move = false;
				Game_05_camera.GC.audioComponent.clip = Game_05_camera.GC.soundDown;
				Game_05_camera.GC.audioComponent.Play();
		}
}
