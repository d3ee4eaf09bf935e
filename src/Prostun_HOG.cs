/*
 * A left click saves the revealed state, plays the attached sound and fades a08_hogprostun out.
 * After the fade, the object is destroyed, zona_HOG_08 becomes clickable and hog_on plays.
 */
using UnityEngine;
using System.Collections;

public class Prostun_HOG : MonoBehaviour {
	public float _alpha = 1.0f;
	
	void OnMouseDown () {
		if(Input.GetMouseButtonDown(0)){
			CoreGame.SaveProfile.SaveXML("zona_HOG_08", "Collider", Application.loadedLevelName);
			CoreGame.SaveProfile.SaveXML("a08_hogprostun", Application.loadedLevelName);
			CoreGame.SaveProfile.SaveAnimationState("hog","hog_on","scene08");
			gameObject.GetComponent<AudioSource>().Play();
			StartCoroutine(FadeTryapka());
		}
	}
	
	
	
	/// <summary>
	/// Alpha drops by 0.05 each frame, so starting from 1.0 the fade takes about 20 frames before
	/// the loop exits.
	/// </summary>
	IEnumerator FadeTryapka(){
		while(_alpha > 0){
			_alpha = _alpha - 0.05f;
			Color _temp = GameObject.Find("a08_hogprostun").GetComponent<SpriteRenderer>().color;
			_temp.a = _alpha;
			GameObject.Find("a08_hogprostun").GetComponent<SpriteRenderer>().color = _temp;
			yield return null;
		}
		Destroy(GameObject.Find("a08_hogprostun"));
		GameObject.Find("zona_HOG_08").GetComponent<Collider2D>().enabled = true;
		AnimatorEdit.StartAnimation(GameObject.Find("hog").transform,"hog_on");
	}
	
}
