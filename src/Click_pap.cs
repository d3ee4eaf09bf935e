/*
 * An empty-handed click disables this zone, saves it together with ClipPap's StateEnd, and plays
 * ClipPap's StatePlay clip while FullBlock is on. Z1 turns FullBlock off once
 * AnimatorEdit.OnClicked fires. With an item in hand, the item returns to its slot and the _noNeed
 * text is shown instead.
 */
using UnityEngine;
using static CoreGame;

public class Click_pap : MonoBehaviour {
	public GameObject ClipPap;
	public string StatePlay;
	public string StateEnd;
	public string _noNeed;
	public string _noNeed_ID;

	// Use this for initialization
	void Start () {
		// _noNeed is overwritten at Start from _noNeed_ID, so any value set on the field directly
		// is replaced.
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

				GetComponent<Collider2D>().enabled = false;

				SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
				SaveProfile.SaveAnimationState(ClipPap.name, StateEnd, Application.loadedLevelName);
				
				StartCoroutine(AnimatorEdit.FinishAnimation(ClipPap.transform, StatePlay));

			}else
			{
				StartCoroutine(GameObject.Find(player.currSlot).GetComponent<PickInventory>().GoHome());
				Camera.main.GetComponent<Message_script>()._messageContent = _noNeed;
			}
		}
	}
	void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked-=Z1;
	}
}
