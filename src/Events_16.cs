/*
 * Handles scene-wide reactions for the bochka and for item pickups. Start hooks each item that
 * exists in the scene, so that picking it up runs a coroutine, chosen by name, which turns off the
 * matching scene objects and records them as off. On each level load, a Show handler checks
 * whether zone_MI is gone. The first time it is, the handler opens the bochka KP and plays
 * open_tube, and Z1 finishes the state once the animation ends.
 */
using UnityEngine;
using System.Collections;

public class Events_16 : MonoBehaviour {
/// <summary>
/// Set once the open_tube sequence has run. It is saved through SaveParam under the property name
/// CheckMI1, the same way the Check_kotel16 flags are saved.
/// </summary>
public bool checkMI1;
public bool CheckMI1
	{
		get{return checkMI1;} 
		set{checkMI1=value;}
	}

	void Start()
	{
		// GameObject.Find returns only active objects, so an item that is already taken or turned
		// off is skipped and gets no hook.
		GameObject I8_truba = GameObject.Find ("i16_truba");
		if (I8_truba != null) {
			I8_truba.GetComponent<PickItem> ().eventPick += delegate() {
				StartCoroutine("Z2");
			};
		}
		
		GameObject I8_sleklorez = GameObject.Find ("i16_steklorez");
		if (I8_sleklorez != null) {
			I8_sleklorez.GetComponent<PickItem> ().eventPick += delegate() {
				StartCoroutine("Z3");
			};
		}
		
		GameObject I11_garpun = GameObject.Find ("i16_garpun");
		if (I11_garpun != null) {
			I11_garpun.GetComponent<PickItem> ().eventPick += delegate() {
				StartCoroutine("Z4");
			};
		}		
		GameObject I8_rope = GameObject.Find ("i16_rope");
		if (I8_rope != null) {
			I8_rope.GetComponent<PickItem> ().eventPick += delegate() {
				StartCoroutine("Z5");
			};
		}		
		GameObject I8_vedro = GameObject.Find ("i16_vedro");
		if (I8_vedro != null) {
			I8_vedro.GetComponent<PickItem> ().eventPick += delegate() {
				StartCoroutine("Z6");
			};
		}		
		GameObject I8_kartoska = GameObject.Find ("i16_maidpass");
		if (I8_kartoska != null) {
			I8_kartoska.GetComponent<PickItem> ().eventPick += delegate() {
				StartCoroutine("Z7");
			};
		}
	}

	/// <summary>
	/// A new Show handler is added on every load. Once CheckMI1 is set on this instance, later
	/// calls skip the handler's body.
	/// </summary>
	void OnLevelWasLoaded()
	{
		LoadScenes scene = (LoadScenes)FindObjectOfType(typeof(LoadScenes));
		scene.Show += delegate() {
			GameObject zKP_MI1 = GameObject.Find ("zone_MI");
			if (zKP_MI1 == null && CheckMI1==false) {
				CheckMI1=true;
				// The saves come before the live changes. The colliders and sprites named here are
				// only switched on in Z1, after open_tube ends.
				CoreGame.SaveProfile.SaveXML  ("i16_truba","Collider", Application.loadedLevelName);
				CoreGame.SaveProfile.SaveXML  ("bochka_kp1","SpriteOn", Application.loadedLevelName);
				CoreGame.SaveProfile.SaveXML  ("predmet_kp1","SpriteOn", Application.loadedLevelName);
				CoreGame.SaveProfile.SaveAnimationState ("bochka", "state_tube_open", Application.loadedLevelName);
				CoreGame.SaveProfile.SaveParam ("Background", "Events_16", "CheckMI1", true, Application.loadedLevelName);
				GameObject.Find("FullBlock").GetComponent<Collider2D> ().enabled=true;
				// Opens the bochka KP by calling its click handler directly.
				GameObject.Find ("zone_KP_bochka").GetComponent<KP_action>().OnMouseDown();
				AnimatorEdit.OnClicked += Z1;
				StartCoroutine (AnimatorEdit.FinishAnimation (GameObject.Find ("bochka").transform, "open_tube"));

			}
		};
	}
	void Z1(){
		GameObject.Find ("FullBlock").GetComponent<Collider2D> ().enabled = false;
		AnimatorEdit.OnClicked -= Z1;
		GameObject.Find ("i16_truba").GetComponent<Collider2D>().enabled=true;

		GameObject.Find ("bochka_kp1").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("predmet_kp1").GetComponent<SpriteRenderer>().enabled=true;

	}
	/// <summary>
	/// Z2 to Z7 each wait one frame with yield return null, so their objects are turned off on the
	/// frame after the pick event rather than during it.
	/// </summary>
	IEnumerator Z2(){
		yield return null;
		GameObject.Find ("bochka_tube").SetActive (false);
		CoreGame.SaveProfile.SaveXML ("bochka_tube", "EnabledOff", Application.loadedLevelName);
		GameObject.Find ("predmet_kp1").GetComponent<SpriteRenderer>().enabled=false;
		CoreGame.SaveProfile.SaveXML ("predmet_kp1", Application.loadedLevelName);
	}
	IEnumerator Z3(){
		yield return null;
		GameObject.Find ("steklorez").SetActive (false);
		CoreGame.SaveProfile.SaveXML ("steklorez", "EnabledOff", Application.loadedLevelName);
		GameObject.Find ("ryka").SetActive (false);
		CoreGame.SaveProfile.SaveXML ("ryka", "EnabledOff", Application.loadedLevelName);
	}
	IEnumerator Z4(){
		yield return null;
		GameObject.Find ("garpyn").SetActive (false);
		CoreGame.SaveProfile.SaveXML ("garpyn", "EnabledOff", Application.loadedLevelName);
		// KotelBlast is saved in the two-argument form, unlike the EnabledOff entries above it.
		CoreGame.SaveProfile.SaveXML ("KotelBlast", Application.loadedLevelName);
	}
	IEnumerator Z5(){
		yield return null;
		GameObject.Find ("verevka").SetActive (false);
		CoreGame.SaveProfile.SaveXML ("verevka", "EnabledOff", Application.loadedLevelName);
	}
	IEnumerator Z6(){
		yield return null;
		GameObject.Find ("vedro").SetActive (false);
		GameObject.Find ("vedro_shadow").SetActive (false);
		CoreGame.SaveProfile.SaveXML ("vedro", "EnabledOff", Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML ("vedro_shadow", "EnabledOff", Application.loadedLevelName);
	}
	IEnumerator Z7(){
		yield return null;
		GameObject.Find ("kartochka").SetActive (false);
		CoreGame.SaveProfile.SaveXML ("kartochka", "EnabledOff", Application.loadedLevelName);
		GameObject.Find ("kartochka_shadow").SetActive (false);
		CoreGame.SaveProfile.SaveXML ("kartochka_shadow", "EnabledOff", Application.loadedLevelName);
	}
}
