/*
 * Cuts the bamboo when the held item matches _itemName. The item is consumed, and states are saved
 * both for the scene named scene05 and for the loaded level. bambuk_sunduk then plays its
 * animation while FullBlock's collider is on. An empty hand shows _askItem, and another item
 * returns to its slot with _notItem.
 */
using UnityEngine;

public class Machete_bambuk: MonoBehaviour {
	public string _askItem;
	public string _askItem_ID;
		public string _notItem;
		public string _notItem_ID;
		
	public string _itemName = "ico_machete";
	
	void Start () {
		_askItem = CoreGame.WRX.GetStringByID ( _askItem_ID );
		_notItem = CoreGame.WRX.GetStringByID ( _notItem_ID );		
	}
	private void OnMouseDown(){
		if(Input.GetMouseButtonDown(0)){
			if (CoreGame.player.itemInHand == string.Empty)	{
				Camera.main.GetComponent<Message_script>()._messageContent = _askItem;
			}else
			
				if(CoreGame.player.itemInHand == _itemName)	{
					GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
					// These two saves name scene05 directly instead of
					// Application.loadedLevelName, so they go to scene05 whichever level is
					// loaded.
					CoreGame.SaveProfile.SaveAnimationState("hog", "hog_on", "scene05");
					CoreGame.SaveProfile.SaveXML("zone_HOG", "Collider", "scene05");
					GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
					AnimatorEdit.OnClicked += Z1;
					GetComponent<Collider2D>().enabled = false;
					CoreGame.SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
					StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("bambuk_sunduk").transform, "bambuk_sunduk"));
					CoreGame.SaveProfile.SaveAnimationState("bambuk_sunduk", "state_bambuk_srezan", Application.loadedLevelName);
					CoreGame.SaveProfile.SaveXML("zApply_sunduk", "Collider", Application.loadedLevelName);
				}else{
					StartCoroutine (GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
			                Camera.main.GetComponent<Message_script>()._messageContent = _notItem;
			                
				}
		}
	}	
	/// <summary>
	/// Runs on the next AnimatorEdit.OnClicked, unhooks itself, and enables zApply_sunduk, whose
	/// Collider state was saved in OnMouseDown.
	/// </summary>
	private void Z1()	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= Z1;
		GameObject.Find("zApply_sunduk").GetComponent<Collider2D>().enabled = true;
	}
}
