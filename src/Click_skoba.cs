/*
 * Opens the bracket on an empty-hand click. The object's own collider goes off, the i28_redbird
 * collider and the StateEnd animation state are saved, and StatePlay runs on ClipPap behind the
 * FullBlock collider. Z1 unblocks input and enables the redbird collider live only after the
 * animation, while the save records it at once.
 */
using UnityEngine;

public class Click_skoba : MonoBehaviour {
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
				//on save
				CoreGame.SaveProfile.SaveXML("i28_redbird","Collider",Application.loadedLevelName);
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
		GameObject.Find("i28_redbird").GetComponent<Collider2D>().enabled = true;
	}
}
