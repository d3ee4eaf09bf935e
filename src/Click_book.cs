/*
 * A left click on the book with an empty hand opens it and enables zApply_dragon once the openbook
 * animation ends. If an item is in hand, that item is sent back to its slot instead.
 */
using UnityEngine;

public class Click_book : MonoBehaviour {
void OnMouseDown(){
		if (Input.GetMouseButtonDown (0)) {
			if (CoreGame.player.itemInHand == string.Empty){
			GameObject.Find ("zClick_book").GetComponent<Collider2D> ().enabled = false;
				CoreGame.SaveProfile.SaveXML("zClick_book",Application.loadedLevelName);
				CoreGame.SaveProfile.SaveXML("zApply_dragon","Collider",Application.loadedLevelName);
				CoreGame.SaveProfile.SaveXML("kniga_zakruta","SpriteOff","scene16");
				CoreGame.SaveProfile.SaveXML("kniga_otkruta","SpriteOn","scene16");
			CoreGame.SaveProfile.SaveAnimationState ("cartoon_book", "state_samuray", Application.loadedLevelName);
			// FullBlock stays on until Z1 runs. The finished openbook animation calls Z1, which
			// then unsubscribes itself.
			GameObject.Find("FullBlock").GetComponent<Collider2D> ().enabled=true;			AnimatorEdit.OnClicked += Z1;
			StartCoroutine (AnimatorEdit.FinishAnimation (GameObject.Find ("cartoon_book").transform, "openbook"));
			}else {StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());}
		}
	}

	void Z1(){
		GameObject.Find ("FullBlock").GetComponent<Collider2D> ().enabled = false;
		AnimatorEdit.OnClicked -= Z1;
		GameObject.Find ("zApply_dragon").GetComponent<Collider2D> ().enabled = true;
	}
}
