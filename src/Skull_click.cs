/*
 * An empty-handed left click opens the skelik box. It raises FullBlock, saves every end state and
 * plays open_korobka. Z1 then swaps the skull sprites, shows a08_svitik and makes i08_headtrophy
 * clickable. Holding any item instead sends it back and shows the localized _noNeed text.
 */
using UnityEngine;

public class Skull_click : MonoBehaviour {
	public string _noNeed;
	public string _noNeed_ID;
	
	// Use this for initialization
	void Start () {
		_noNeed = CoreGame.WRX.GetStringByID(_noNeed_ID);
	}
	
	void OnMouseDown()
	{
		if (Input.GetMouseButtonDown(0))
		{
			if (CoreGame.player.itemInHand == string.Empty)
			{
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
				// Z1 is hooked before the animation starts, and the skull collider is disabled
				// right after. A second click therefore cannot reach this branch and subscribe it
				// again.
				AnimatorEdit.OnClicked += Z1;
				
				GameObject.Find("a08_skull").GetComponent<Collider2D>().enabled = false;
				CoreGame.SaveProfile.SaveXML("i08_headtrophy", "Collider", Application.loadedLevelName);
				CoreGame.SaveProfile.SaveXML("a08_skull",Application.loadedLevelName);
				
				CoreGame.SaveProfile.SaveXML("a08_cherep2", Application.loadedLevelName);
				CoreGame.SaveProfile.SaveXML("a08_cherep3","SpriteOn", Application.loadedLevelName);
				CoreGame.SaveProfile.SaveXML("a08_svitik","SpriteOn", Application.loadedLevelName);
				CoreGame.SaveProfile.SaveAnimationState("skelik","state_korobka_open",Application.loadedLevelName);
				
				StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("skelik").transform,"open_korobka"));
			
			}
			else
			{
				StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
				Camera.main.GetComponent<Message_script>()._messageContent = _noNeed;
				
			}
		}
		
	}
	
	/// <summary>
	/// Z1 unhooks itself from OnClicked as it releases FullBlock, so it runs once.
	/// </summary>
	void Z1(){
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= Z1;
		
		
		GameObject.Find("i08_headtrophy").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("a08_cherep2").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("a08_cherep3").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("a08_svitik").GetComponent<SpriteRenderer>().enabled = true;
		
	}
}
