/*
 * Handles an object that accepts the item ico_pechatka. An empty hand shows the ask text, and any
 * other item runs GoHome with the refusal text. The matching item blocks input with FullBlock,
 * disables zApply_pechatka, clears the slot, plays orkroy_dvercu_manekena and saves
 * dver_v_manekene's open state along with the collider and sprite entries. Z1, on the next
 * OnClicked, releases FullBlock and enables the same colliders and sprites that were saved, so the
 * live scene matches the saved one.
 */
using UnityEngine;

public class Pechatka_maneken : MonoBehaviour
{
		public string _askPechatka;
		public string _askPechatka_ID;
		public string _notPechatka;
		public string _notPechatka_ID;
		public string _itemName = "ico_pechatka";		
		private void Start ()
		{
				_askPechatka = CoreGame.WRX.GetStringByID (_askPechatka_ID);
				_notPechatka = CoreGame.WRX.GetStringByID (_notPechatka_ID);
		}

		private void OnMouseDown ()
		{
				if (Input.GetMouseButtonDown (0)) {
						if (CoreGame.player.itemInHand == string.Empty) {
								Camera.main.GetComponent<Message_script> ()._messageContent = _askPechatka;
						} else {
								if (CoreGame.player.itemInHand == _itemName) {
										GameObject.Find ("FullBlock").GetComponent<Collider2D> ().enabled = true;
										GameObject.Find ("zApply_pechatka").GetComponent<Collider2D> ().enabled = false;
										AnimatorEdit.OnClicked += Z1;
										GameObject.Find (CoreGame.player.currSlot).GetComponent<PickInventory> ().CleanInventory ();
										StartCoroutine (AnimatorEdit.FinishAnimation (GameObject.Find ("dver_v_manekene").transform, "orkroy_dvercu_manekena"));
										CoreGame.SaveProfile.SaveAnimationState ("dver_v_manekene", "state_dver_otkrita", Application.loadedLevelName);
										// The two-argument form records zApply_pechatka, whose
										// collider was just disabled, without a parameter such as
										// Collider or SpriteOn.
										CoreGame.SaveProfile.SaveXML ("zApply_pechatka", Application.loadedLevelName);
										CoreGame.SaveProfile.SaveXML ("i02_bootle1", "Collider", Application.loadedLevelName);
										CoreGame.SaveProfile.SaveXML ("i02_prostun_11", "Collider", Application.loadedLevelName);
										CoreGame.SaveProfile.SaveXML ("a02_prost_main", "SpriteOn", Application.loadedLevelName);
										CoreGame.SaveProfile.SaveXML ("a02_chuchelo_open", "SpriteOn", Application.loadedLevelName);
								} else {
										StartCoroutine (GameObject.Find (CoreGame.player.currSlot).GetComponent<PickInventory> ().GoHome ());
										Camera.main.GetComponent<Message_script> ()._messageContent = _notPechatka;
								}
						}
				}
		}

		private void Z1 ()
		{
				GameObject.Find ("FullBlock").GetComponent<Collider2D> ().enabled = false;
				// Z1 unsubscribes itself before enabling anything, so a later OnClicked does not
				// run these steps again.
				AnimatorEdit.OnClicked -= Z1;
				GameObject.Find ("i02_bootle1").GetComponent<Collider2D> ().enabled = true;
				GameObject.Find ("i02_prostun_11").GetComponent<Collider2D> ().enabled = true;
				GameObject.Find ("a02_prost_main").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("a02_chuchelo_open").GetComponent<SpriteRenderer> ().enabled = true;
		}
}
