/*
 * An empty-handed click closes the statue close-up, adds ico_diamond to the saved inventory and
 * plays the vinsent_up animation with its clip. Z1 then removes a21_rec_statue and calls
 * OnMouseDown on the diamond's PickItem and LastPick directly, picking it up without a click. Any
 * held item is returned to its slot instead.
 */
using UnityEngine;

public class VincDiam : MonoBehaviour 
{
	
	void OnMouseDown()
	{
		
		
		if (Input.GetMouseButtonDown(0))  //Если мышь нажата
		{

		if(CoreGame.player.itemInHand == string.Empty) 
		{
		
		     
		
		
		GameObject.Find ("zone_KP_statue").GetComponent<Collider2D>().enabled = false;
		CoreGame.SaveProfile.SaveXML("zone_KP_statue", Application.loadedLevelName);
		
		CoreGame.SaveProfile.SaveXML("zKP_statue", Application.loadedLevelName);
		
		CoreGame.SaveProfile.SaveInventory("ico_diamond", 1, 1);
		GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled = true;
		
		AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("VincDiam").transform, "vinsent_up"));
		
		GameObject.Find ("VincDiam1").GetComponent<PlayClip>().Play();
		}
		else {StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());}
	}
	}
	
	void Z1 ()
	{
	GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled = false;
	
	// Отключить эту функцию от оповещений!
	AnimatorEdit.OnClicked -= Z1;
	
	GameObject.Find("a21_rec_statue").SetActive(false);
	
	GameObject.Find ("i21_diamond").GetComponent<PickItem>().OnMouseDown();
	GameObject.Find ("i21_diamond").GetComponent<LastPick>().OnMouseDown();
	}
	
}
