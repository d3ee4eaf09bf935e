/*
 * An empty-handed click on the lamp lights the table. It disables zClick_lamp, saves the
 * i25_domkrat collider, the a25stoldark key under scene25stol and the domkrat and stremyanka
 * sprite keys under scene25, then plays svetleet on recovery. On AnimatorEdit.OnClicked, Z1
 * releases FullBlock, disables a25stoldark and enables i25_domkrat. A held item is sent back to
 * its slot with no message.
 */
using UnityEngine;
using static CoreGame;

public class Lamp_click : MonoBehaviour {

	public string _noNeed;
	public string _noNeed_ID;
	// Use this for initialization
	void Start () {
		_noNeed = WRX.GetStringByID(_noNeed_ID);
	}
	
	void OnMouseDown()
	{ 
		//если кликнули левой кнопкой мыши (или провели пальцем по экрану)
		if (Input.GetMouseButtonDown(0))
		{
			
			if(player.itemInHand==string.Empty)
			{
				
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
				AnimatorEdit.OnClicked+=Z1;
				
				// The zone is found by name, not taken from this object.
				GameObject.Find("zClick_lamp").GetComponent<Collider2D>().enabled = false;
				
				SaveProfile.SaveXML("i25_domkrat", "Collider", Application.loadedLevelName);
				SaveProfile.SaveXML("zClick_lamp", Application.loadedLevelName);
				
				SaveProfile.SaveXML("a25stoldark","scene25stol");
				SaveProfile.SaveXML("domkrat", "SpriteOn", "scene25");
				SaveProfile.SaveXML("stremyanka", "SpriteOn", "scene25");
				SaveProfile.SaveXML("stremyanka_v_temnote", "SpriteOff", "scene25");
				
				// The recovery state is stored both for scene25 and for whichever scene is loaded.
				SaveProfile.SaveAnimationState("recovery", "recovery_light", "scene25");
				
				SaveProfile.SaveAnimationState("recovery", "recovery_light", Application.loadedLevelName);
				
				
				StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("recovery").transform, "svetleet"));
				
			}else
			{
				StartCoroutine(GameObject.Find(player.currSlot).GetComponent<PickInventory>().GoHome());
			}
		}
	}
	void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked-=Z1;
		
		GameObject.Find("a25stoldark").GetComponent<Collider2D>().enabled = false;
		GameObject.Find("i25_domkrat").GetComponent<Collider2D>().enabled = true;
	}
}
