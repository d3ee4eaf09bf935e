/*
 * Reacts to a click on the box zone by checking CoreGame.player.itemInHand against _itemName. An
 * empty hand shows the ask text, and another item returns to its slot with the refusal text. The
 * matching item is consumed, closes the open KP view, plays the launch animation and saves the
 * resulting states. Z1 runs on the next AnimatorEdit.OnClicked, lifts the FullBlock collider and
 * enables the i04_banka collider.
 */
using UnityEngine;

public class Boomerang_box: MonoBehaviour {
	public string _askBoomerang;
	public string _askBoomerang_ID;
		public string _notBoomerang;
		public string _notBoomerang_ID;
		
	public string _itemName = "ico_boomerang";
	
	void Start ()  {
		_askBoomerang = CoreGame.WRX.GetStringByID ( _askBoomerang_ID );
		_notBoomerang = CoreGame.WRX.GetStringByID ( _notBoomerang_ID );
		
	}
	private void OnMouseDown(){
		
		if(Input.GetMouseButtonDown(0)){
			if (CoreGame.player.itemInHand == string.Empty)	{
				Camera.main.GetComponent<Message_script>()._messageContent = _askBoomerang;
			}else
			
				if(CoreGame.player.itemInHand == _itemName)	{
					GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
					GameObject.Find("zone_KP_box").GetComponent<Collider2D>().enabled = false;
					// The zone's disabled collider is written to the profile at once, before the
					// animation finishes.
					CoreGame.SaveProfile.SaveXML("zone_KP_box", Application.loadedLevelName);
					AnimatorEdit.OnClicked += Z1;
					GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
					StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, false));
					StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("bumerang_box").transform, "bumerang_pusk"));
					CoreGame.SaveProfile.SaveAnimationState("bumerang_box", "state_posle_sbitiya", Application.loadedLevelName);
					// Saved with the Collider parameter, which matches the collider that Z1 later
					// enables on i04_banka in the live scene.
					CoreGame.SaveProfile.SaveXML("i04_banka", "Collider", Application.loadedLevelName);
				}else{
					StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
			                Camera.main.GetComponent<Message_script>()._messageContent = _notBoomerang;
			                
				}
		}
	}
	private void Z1()	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= Z1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("bumerang_box").transform, "state_posle_sbitiya"));
		GameObject.Find("i04_banka").GetComponent<Collider2D>().enabled = true;
	}
	
}
