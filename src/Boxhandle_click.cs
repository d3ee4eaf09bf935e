/*
 * Clicking this handle with empty hands saves the box handle, the cabinet sprite, the i25_goldbar3
 * collider and this object as done, saves ClipPap's StateEnd and plays its StatePlay clip. On
 * AnimatorEdit.OnClicked, Z1 releases FullBlock and enables i25_goldbar3. With an item in hand,
 * the item goes back to its slot and the _noNeed text is shown.
 */
using UnityEngine;
using static CoreGame;

public class Boxhandle_click : MonoBehaviour {
	public GameObject ClipPap;
	public string StatePlay;
	public string StateEnd;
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

				GetComponent<Collider2D>().enabled = false;
				

				// These two keys are stored under scene25 by name rather than under the loaded
				// scene, so they are recorded for scene25 whichever scene is loaded.
				SaveProfile.SaveXML("a25_box_rychka", "scene25");
				SaveProfile.SaveXML("a25_main_hkafchik", "SpriteOn", "scene25");
				SaveProfile.SaveXML("i25_goldbar3", "Collider", Application.loadedLevelName);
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
		
		GameObject.Find("i25_goldbar3").GetComponent<Collider2D>().enabled = true;
	}
}
