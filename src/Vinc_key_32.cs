/*
 * A left click with an empty hand disables and saves zone_KP_anten, saves zKP_anten and adds
 * ico_saraykey to the saved inventory. vini_za_kluchom and the Vini1 clip then play under the
 * FullBlock input block. fr1 lifts the block and triggers the pick of i32_saraykey, the object
 * Events_32 watches. With an item in hand, the click only sends that item home.
 */
using UnityEngine;
using static CoreGame;

public class Vinc_key_32 : MonoBehaviour
{
	void OnMouseDown()
	{
		if (Input.GetMouseButtonDown(0)) {
			if (player.itemInHand == string.Empty) {
				
			GameObject.Find ("zone_KP_anten").GetComponent<Collider2D> ().enabled = false;
			SaveProfile.SaveXML ("zone_KP_anten", Application.loadedLevelName);
			SaveProfile.SaveXML ("zKP_anten", Application.loadedLevelName);
			SaveProfile.SaveInventory ("ico_saraykey", 1, 1);
			
			GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled = true;
			AnimatorEdit.OnClicked += fr1;
			StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Vini").transform, "vini_za_kluchom"));
			GameObject.Find ("Vini1").GetComponent<PlayClip> ().Play ();
			
				} else {
				StartCoroutine(GameObject.Find (player.currSlot).GetComponent<PickInventory> ().GoHome());
				}
				
		}
	}

	void fr1()
	{
		GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= fr1;
		
		GameObject.Find ("i32_saraykey").GetComponent<PickItem> ().OnMouseDown ();
		GameObject.Find ("i32_saraykey").GetComponent<LastPick> ().OnMouseDown ();
		
	}
}
