/*
 * Runs a scene transition when this object is clicked. OnMouseDown first closes any open KP
 * through KP_action unless this object is itself a KP, then starts MoveCamera. Over about half a
 * second, MoveCamera enlarges and slides the "Background" object while fading in "FullBlock". It
 * then loads the scene named nameScenes and adds the component named nameClassGame to the main
 * camera. It records that component name in PreviousScenes and puts back the camera size and
 * position captured at the start.
 */
using UnityEngine;
using System.Collections;

public class InputGame : MonoBehaviour {
	
	public string nameScenes;
	public string nameClassGame;
	public bool KP;
	
	public void OnMouseDown () {
		if(GlobalConstant.currentOpenedKP != null && !KP) {
			KP_action.currKP.KP_nowClose(GlobalConstant.currentOpenedKP);
		}
		StartCoroutine("MoveCamera");
	}
	
	private IEnumerator MoveCamera () {
		Vector3 mainPos = Camera.main.transform.position;
		// The target is this object's position mirrored through the origin, so the background
		// slides away from the side that was clicked.
		Vector3 To = new Vector3(-this.transform.position.x, -this.transform.position.y, 0.0f);
		GameObject back = GameObject.Find("Background");		
		SpriteRenderer sr = GameObject.Find("FullBlock").GetComponent<SpriteRenderer>();
		
		float ort = Camera.main.orthographicSize;
		
		CursorChange.Cursor.SC = CursorChange.StateCursor.Default;
		
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		float i = 0;
		while(i < 1) {
			// At 2 per second the loop takes about 0.5 s, for example about 30 frames at 60 fps.
			// Over that time the scale grows from 1 to roughly 1.33 and FullBlock goes from
			// transparent to opaque white.
			i += 2*Time.deltaTime;
			back.transform.localScale = new Vector3(1+ (i/3.0f), 1+ (i/3.0f), 1.0f);
			sr.color = new Color(i, i, i, i);
			// Each axis is checked on its own, so a target beyond 2 units on both axes moves twice
			// in one frame, at up to 6 units per second in total.
			if( Mathf.Abs(To.x) > 2.0f ) {
				back.transform.position = Vector3.MoveTowards(back.transform.position, To, 4*Time.deltaTime);
			}
			if( Mathf.Abs(To.y) > 2.0f ) {
				back.transform.position = Vector3.MoveTowards(back.transform.position, To, 2*Time.deltaTime);
			}
			yield return null;
		}
		if(KP) {
			KP_action.currKP.KP_nowClose(KP_action.currKP.KP);
		}
		Application.LoadLevel(nameScenes);
		Camera.main.gameObject.AddComponent(nameClassGame);
		GameObject.Find("Previus").GetComponent<PreviousScenes>().RemoveComp = nameClassGame;
		Camera.main.orthographicSize = ort;
		Camera.main.transform.position = mainPos;
	}
}
