/*
 * Opens the chest on a click with an empty hand, while holding any item sends it back to its slot
 * and shows _noNeed. Opening saves the open state, marks the revealed sprite and the i04_scope04
 * and i04_sherlock colliders as on, and plays open_sunduk. FullBlock's collider stays on until Z1
 * runs on the next AnimatorEdit.OnClicked.
 */
using UnityEngine;

public class Click_sunduk : MonoBehaviour {
	public string _noNeed;
	public string _noNeed_ID;
	
	
	void Start() {
		_noNeed = CoreGame.WRX.GetStringByID(_noNeed_ID);
	}

	void OnMouseDown() 	{
		if (Input.GetMouseButtonDown (0))
	 {
			if(CoreGame.player.itemInHand == string.Empty)
			{
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
			AnimatorEdit.OnClicked += Z1;			
				GameObject.Find("zClick_sunduk").GetComponent<Collider2D>().enabled = false;
				CoreGame.SaveProfile.SaveXML("zClick_sunduk", Application.loadedLevelName);			
				CoreGame.SaveProfile.SaveAnimationState("bambuk_sunduk", "state_sunduk_open", Application.loadedLevelName);
				CoreGame.SaveProfile.SaveXML("a04_sundyk_otkrut", "SpriteOn", Application.loadedLevelName);
				CoreGame.SaveProfile.SaveXML("i04_scope04", "Collider", Application.loadedLevelName);
				CoreGame.SaveProfile.SaveXML("i04_sherlock", "Collider", Application.loadedLevelName);
			StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("bambuk_sunduk").transform, "open_sunduk"));
			}
			else
			{
				StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
				Camera.main.GetComponent<Message_script>()._messageContent = _noNeed;
			}
		}
	}

	/// <summary>
	/// Applies to the live scene the sprite and collider states that OnMouseDown already wrote to
	/// the profile, and unhooks itself so it runs once.
	/// </summary>
	private void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		GameObject.Find("a04_sundyk_otkrut").GetComponent<SpriteRenderer>().enabled = true;

		AnimatorEdit.OnClicked -= Z1;
		GameObject.Find("i04_scope04").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("i04_sherlock").GetComponent<Collider2D>().enabled = true;
	}

}
