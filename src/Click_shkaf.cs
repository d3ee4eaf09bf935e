/*
 * Opens the cabinet when it is clicked with an empty hand. The click disables this collider,
 * enables the shield pickup, saves the resulting states and the StateEnd animation state, then
 * plays StatePlay on ClipPap behind the FullBlock collider. Z1, subscribed to
 * AnimatorEdit.OnClicked, lifts the block and shows the open-cabinet sprites. If an item is held,
 * it is sent back to its slot instead.
 */
using UnityEngine;

public class Click_shkaf : MonoBehaviour {
	public GameObject ClipPap;
	public string StatePlay;
	public string StateEnd;


	void OnMouseDown()
	{
		if(Input.GetMouseButtonDown(0))
		{
			if(CoreGame.player.itemInHand==string.Empty)
			{
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;

				AnimatorEdit.OnClicked+=new AnimatorEdit.Click(Z1);
				//turn off actual guobjects fleg
				GetComponent<Collider2D>().enabled = false;
				GameObject.Find("i28_platshield").GetComponent<Collider2D>().enabled = true;
				//on save
				CoreGame.SaveProfile.SaveXML("i28_platshield","Collider",Application.loadedLevelName);
				CoreGame.SaveProfile.SaveXML("wkaf_open","SpriteOn",Application.loadedLevelName);
				CoreGame.SaveProfile.SaveXML("wkaf_wit","SpriteOn",Application.loadedLevelName);
				// name is this object's own name, so its own entry is saved alongside the states
				// listed above.
				CoreGame.SaveProfile.SaveXML(name,Application.loadedLevelName);
				//save anim state
				CoreGame.SaveProfile.SaveAnimationState(ClipPap.name,StateEnd,Application.loadedLevelName);
				StartCoroutine(AnimatorEdit.FinishAnimation(ClipPap.transform,StatePlay));

			}
			else
			{
				StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
			}
		}
		
	}
	void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked-=new AnimatorEdit.Click(Z1);
		GameObject.Find("wkaf_open").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("wkaf_wit").GetComponent<SpriteRenderer>().enabled = true;
	}
}
