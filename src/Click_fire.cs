/*
 * A left-click blocks input, disables aClick_fire and starts the plitka_vkl animation, saving the
 * plitka state and the collider change. Z1 runs on the next AnimatorEdit.OnClicked. It lifts the
 * block and sets _fire on zKP_stol's Plita_check, the flag that Apply_cofeegrain reads.
 */
using UnityEngine;

public class Click_fire : MonoBehaviour {

void OnMouseDown () {
	if (Input.GetMouseButtonDown (0))
		{GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("aClick_fire").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked+=Z1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("plitka").transform, "plitka_vkl"));	
		CoreGame.SaveProfile.SaveAnimationState("plitka","plitka_fire",Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("aClick_fire",Application.loadedLevelName);}
		
}
void Z1(){
	GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
	AnimatorEdit.OnClicked-=Z1;	
	// _fire is set both live and in the profile only after the animation click, so
	// Apply_cofeegrain sees false until then.
	GameObject.Find("zKP_stol").GetComponent<Plita_check>()._fire=true;
	CoreGame.SaveProfile.SaveParam("zKP_stol", "Plita_check", "_fire", true, Application.loadedLevelName);
}
}
