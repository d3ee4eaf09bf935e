/*
 * Handles using the held item on the duplo object. An empty hand shows _askFirecandle, and a
 * different item goes back to its slot with _notFirecandle. The item named by _itemName is
 * consumed, plays set_svecha on duplo, and saves duplo_svet plus the i04_efes and i04_pogodnik
 * colliders as on. FullBlock's collider stays on until Z1 runs on the next AnimatorEdit.OnClicked.
 */
using UnityEngine;

public class Firecandle_duplo: MonoBehaviour {
	public string _askFirecandle;
	public string _askFirecandle_ID;
		public string _notFirecandle;
		public string _notFirecandle_ID;
		
	public string _itemName = "ico_firecandle";
	
	/// <summary>
	/// Replaces both message texts with the strings looked up by their ID fields, so any values
	/// typed into the text fields are overwritten.
	/// </summary>
	void Start ()  {
		_askFirecandle = CoreGame.WRX.GetStringByID ( _askFirecandle_ID );
		_notFirecandle = CoreGame.WRX.GetStringByID ( _notFirecandle_ID );
		
	}
	private void OnMouseDown(){
		
		if(Input.GetMouseButtonDown(0)){
			if (CoreGame.player.itemInHand == string.Empty)	{
				Camera.main.GetComponent<Message_script>()._messageContent = _askFirecandle;
			}else
			
				if(CoreGame.player.itemInHand == _itemName)	{
					GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
					GameObject.Find("zApply_firecandle").GetComponent<Collider2D>().enabled = false;
					AnimatorEdit.OnClicked += Z1;
					GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
					StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("duplo").transform, "set_svecha"));
					CoreGame.SaveProfile.SaveAnimationState("duplo", "duplo_svet", Application.loadedLevelName);
					CoreGame.SaveProfile.SaveXML("zApply_firecandle", Application.loadedLevelName);
					CoreGame.SaveProfile.SaveXML("i04_efes", "Collider", Application.loadedLevelName);
					CoreGame.SaveProfile.SaveXML("i04_pogodnik", "Collider", Application.loadedLevelName);
				}else{
					StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
			                Camera.main.GetComponent<Message_script>()._messageContent = _notFirecandle;
			                
				}
		}
	}
	/// <summary>
	/// Unhooks itself from OnClicked so it runs once, then puts duplo in duplo_svet and enables the
	/// two colliders already saved as on.
	/// </summary>
	private void Z1()	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= Z1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("duplo").transform, "duplo_svet"));
		GameObject.Find("i04_efes").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("i04_pogodnik").GetComponent<Collider2D>().enabled = true;
	}
	
}
