/*
 * With an empty hand, a left click disables this object's collider, enables FullBlock's collider,
 * saves fenix0's v_kletke_pusto state, i02_fenix's collider, a02_cage_closed and a02_cage_open's
 * sprite, and plays fenix0's open animation. With an item held, the click does nothing. Z1, on the
 * next OnClicked, releases FullBlock and applies the same collider and sprite changes to the live
 * scene.
 */
using UnityEngine;

public class zHandle_click : MonoBehaviour {

	private void OnMouseDown()
	{
		if (Input.GetMouseButtonDown (0)) 
		{	
			if (CoreGame.player.itemInHand == string.Empty) 
			{
				gameObject.GetComponent<Collider2D>().enabled=false;
				CoreGame.SaveProfile.SaveXML(gameObject.name,Application.loadedLevelName);
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
				CoreGame.SaveProfile.SaveAnimationState("fenix0","v_kletke_pusto",Application.loadedLevelName);
				CoreGame.SaveProfile.SaveXML("i02_fenix","Collider",Application.loadedLevelName);
				CoreGame.SaveProfile.SaveXML("a02_cage_closed",Application.loadedLevelName);
				CoreGame.SaveProfile.SaveXML("a02_cage_open","SpriteOn",Application.loadedLevelName);
				AnimatorEdit.OnClicked+=Z1;		
				StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("fenix0").transform,"open"));
			}
		}			
	}
	private void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
		AnimatorEdit.OnClicked-=Z1;
		GameObject.Find("i02_fenix").GetComponent<Collider2D>().enabled=true;		
		GameObject.Find("a02_cage_closed").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("a02_cage_open").GetComponent<SpriteRenderer>().enabled = true;
	}



}
