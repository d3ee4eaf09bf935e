/*
 * Handles a click on the wall brick with an empty hand. It saves the broken-wall and HOG states,
 * then chains two animations through AnimatorEdit.OnClicked: first the brick crash, then the
 * close-up view closes along with the main wall animation. It ends by enabling zone_HOG.
 */
using UnityEngine;

public class Click_brick : MonoBehaviour
{
	
	void OnMouseDown()
	{
		
		
		if (Input.GetMouseButtonDown(0))  //Если мышь нажата
		{

		// With any item in hand the click does nothing here except send the held item back to its
		// inventory slot through GoHome.
		if(CoreGame.player.itemInHand == string.Empty) 
		{
		
	
		GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled = true;
		GameObject.Find ("zone_KP_wall").GetComponent<Collider2D>().enabled = false;
		CoreGame.SaveProfile.SaveXML("zone_KP_wall", Application.loadedLevelName);
		
		CoreGame.SaveProfile.SaveXML("zone_HOG", "Collider", Application.loadedLevelName);
	
		CoreGame.SaveProfile.SaveAnimationState("Brickmain", "state_stena_break", Application.loadedLevelName);
		CoreGame.SaveProfile.SaveAnimationState("hog", "hog_on", Application.loadedLevelName);
		
		
		AnimatorEdit.OnClicked += Z1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Brickcrash").transform, "click_na_kirpich"));
		}		
		else {StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());}
		}
	}
	
	void Z1()
	{
	// Отключить эту функцию от оповещений!
	AnimatorEdit.OnClicked -= Z1;
	
	// Подключить номер 2 в оповещения
	AnimatorEdit.OnClicked += Z2;
	
    // Z2 is subscribed before the second animation starts, so its completion lands in Z2 and not
    // here.
    StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, true));
	StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Brickmain").transform, "vivalilasya"));
	}
	
	
	
	void Z2()
	{
	
	GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled = false;
	
		// Отключить эту функцию от оповещений!
	AnimatorEdit.OnClicked -= Z2;
	
	GameObject.Find ("zone_HOG").GetComponent<Collider2D>().enabled = true;
	AnimatorEdit.StartAnimation(GameObject.Find("hog").transform, "hog_on");
	}
}
