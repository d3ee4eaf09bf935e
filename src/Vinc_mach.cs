/*
 * With an empty hand, a left-click disables and saves zone_KP_reshetka, adds ico_machete to the
 * saved inventory, blocks input and plays the reshotka animation and clip. Any held item is sent
 * back to its slot instead. Z1 runs on the next AnimatorEdit.OnClicked. It lifts the block and
 * calls the OnMouseDown methods of PickItem and LastPick on i05_machete directly.
 */
using UnityEngine;

public class Vinc_mach : MonoBehaviour {

void OnMouseDown () {
	if (Input.GetMouseButtonDown (0))
	{
		if (CoreGame.player.itemInHand==string.Empty){	
			GameObject.Find("zone_KP_reshetka").GetComponent<Collider2D>().enabled = false;
			CoreGame.SaveProfile.SaveXML("zone_KP_reshetka", Application.loadedLevelName);
			CoreGame.SaveProfile.SaveXML("zKP_reshetka",Application.loadedLevelName);
			// The machete is stored in the saved inventory at click time, before the animation
			// finishes.
			CoreGame.SaveProfile.SaveInventory("ico_machete",1,1);
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled =true;
			AnimatorEdit.OnClicked+=Z1;StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("reshotka").transform, "vinsent_machate"));
			GameObject.Find("reshotka1").GetComponent<PlayClip>().Play();}
		else
			{StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());}}}					
		
void Z1(){
	GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
	AnimatorEdit.OnClicked-=Z1;
	// Calling these handlers directly picks up i05_machete without any player click on that
	// object.
	GameObject.Find("i05_machete").GetComponent<PickItem>().OnMouseDown();
	GameObject.Find("i05_machete").GetComponent<LastPick>().OnMouseDown();	
}
}
