/*
 * Polls three flags that Vedro_kotel, Krn_kotel and Truba_kotel set, and runs a one-time sequence
 * once all of them are true. The sequence saves the new scene state and animates ventil16. It then
 * closes the open KP while KotelBlast animates, and finally makes i16_garpun clickable. Each step
 * is started by the AnimatorEdit.OnClicked handler of the step before it.
 */
using UnityEngine;

public class Check_kotel16 : MonoBehaviour {
	public bool vedKot=false, kraKot=false, truKot=false, CheckKot=true;

	/// <summary>
	/// The kotel scripts pass these property names to SaveParam as strings, for example "_kraKot".
	/// </summary>
	public bool _vedKot{ get{ return vedKot;} set{vedKot=value;}}
	public bool _kraKot{ get{ return kraKot;} set{kraKot=value;}}
	public bool _truKot{ get{ return truKot;} set{truKot=value;}}
	public bool _CheckKot{ get{ return CheckKot;} set{CheckKot=value;}}
	void Update(){
		bool ba = true;
		if (_vedKot == ba && _kraKot == ba && _truKot == ba && _CheckKot == ba) {
			// CheckKot starts true and is the run-once gate. It is cleared first, so later frames
			// skip this block while the animations are still running.
			_CheckKot = false;
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
			GameObject.Find ("zone_KP_kotel").GetComponent<Collider2D> ().enabled = false;

			CoreGame.SaveProfile.SaveXML("i16_garpun","Collider",Application.loadedLevelName);
			CoreGame.SaveProfile.SaveAnimationState("KotelBlast","state_garpun",Application.loadedLevelName);

			CoreGame.SaveProfile.SaveXML("zKP_kotel",Application.loadedLevelName);
			CoreGame.SaveProfile.SaveXML("zone_KP_kotel",Application.loadedLevelName);

			GameObject.Find("i16_garpun").GetComponent<HintInScene>().SetActive(true,true);

			AnimatorEdit.OnClicked += Z1;
			StartCoroutine (AnimatorEdit.FinishAnimation (GameObject.Find ("ventil16").transform, "rotate_ventil"));
		}
	}
	void Z1(){
		AnimatorEdit.OnClicked -= Z1;

		AnimatorEdit.OnClicked += Z2;
		StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, true));
		StartCoroutine (AnimatorEdit.FinishAnimation (GameObject.Find ("KotelBlast").transform, "garpun_viletel"));
	}
	void Z2(){
		GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled=false;
		AnimatorEdit.OnClicked -= Z2;
		GameObject.Find ("i16_garpun").GetComponent<Collider2D>().enabled=true;
	}
}
