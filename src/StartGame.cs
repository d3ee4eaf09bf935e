/*
 * Starts the sword puzzle when the held item's name matches the shpaga sprite's name. An empty
 * hand shows the _askBlah_ID message. The right item sets Game_2, shows this sprite and its first
 * child, saves them, and empties the inventory slot. It then switches the hint to game mode and
 * starts ShowStart. Any other item shows a wrong-item message and sends the item back to its slot.
 */
using UnityEngine;

public class StartGame : MonoBehaviour {
	public Sprite shpaga;
	public string _askBlah;
	/// <summary>
	/// ID записи в XML-файле, содержащий текст сообщения о том, что для начала игры нужен определенный предмет
	/// </summary>
	public string _askBlah_ID;

	void Start()
	{
		// The localized text is looked up once, in Start.
		_askBlah = CoreGame.WRX.GetStringByID(_askBlah_ID);
	}

	void OnMouseDown()
	{
		//Если понадобится предмет
		if (CoreGame.player.itemInHand == string.Empty)
		{
			Camera.main.GetComponent<Message_script>()._messageContent = _askBlah;
		}
		//Если это предмет
		else if (CoreGame.player.itemInHand == shpaga.name)
		{
			Game_camera_02.GC.audioComponent.clip = Game_camera_02.GC.soundSelect;
			Game_camera_02.GC.audioComponent.Play();
			// The collider is turned off and saved as ColliderOff, so the start cannot run again,
			// even after a reload.
			GetComponent<Collider2D>().enabled = false;
			GlobalConstant.Game_2 = true;
			GetComponent<SpriteRenderer>().enabled = true;
			transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
			CoreGame.SaveProfile.SaveXML("a03_hpaga", "SpriteOn", "scene03");
			CoreGame.SaveProfile.SaveXML(transform.name, "ColliderOff", Application.loadedLevelName);
			CoreGame.SaveProfile.SaveXML(transform.name, "SpriteOn", Application.loadedLevelName);
			CoreGame.SaveProfile.SaveXML(transform.GetChild(0).transform.name, "SpriteOn", Application.loadedLevelName);
			GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();

			RecoveryHint.RH.SetActive(false);
			RecoveryHint.RH.SetActiveGame(true);
			// A hint completion through HintCompleteGame.complite finishes the puzzle through
			// Game_camera_02.GC.
			RecoveryHint.RH.GetComponent<HintCompleteGame>().complite += () =>
			{
				Game_camera_02.GC.CompliteGame();
			};

			GUI_Panel.gp.HidePanel();
			// ShowStart runs as a coroutine on this object, not on GC.
			StartCoroutine(Game_camera_02.GC.ShowStart());
			GetComponent<ComplexHint>().SetActive(false, false);
		}
		// если предмет есть, но не тот
		else
		{
			Camera.main.GetComponent<Message_script>()._messageContent = CoreGame.WRX.GetStringByID("s03mi_wrongitem");
			StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
		}
	}
}
