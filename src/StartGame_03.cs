/*
 * Starts game 3 when the held item's name matches ComplexHint.ActiveItem. It then hides and saves
 * this object and its children, turns off its collider, plays the select sound, and switches
 * hinting to game mode. It also sets Game_3 and empties the inventory slot. A wrong item goes back
 * to its slot with a message. An empty hand shows the _askBlah_ID message only before game 3 has
 * started.
 */
using UnityEngine;

public class StartGame_03 : MonoBehaviour {

	public string _askBlah;
	/// <summary>
	/// ID записи в XML-файле, содержащий текст сообщения о том, что для начала игры нужен определенный предмет
	/// </summary>
	public string _askBlah_ID;

	void Start()
	{
		_askBlah = CoreGame.WRX.GetStringByID(_askBlah_ID);

		// Relies on Game_03_Camera.GC being assigned already.
		Game_03_Camera.GC.LoadResources ();
	}

	void OnMouseDown()
	{
		//Если это предмет
		if (CoreGame.player.itemInHand == GetComponent<ComplexHint>().ActiveItem.name)
		{
			CoreGame.player.itemInHand = string.Empty;

			// The results include this object itself. A child without a SpriteRenderer throws and
			// is skipped, but its SpriteOff is still saved, because the save runs first.
			foreach (Transform t in transform.GetComponentsInChildren<Transform>())
			{
				try
				{
					CoreGame.SaveProfile.SaveXML(t.name, "SpriteOff", Application.loadedLevelName);
					t.GetComponent<SpriteRenderer>().enabled = false;
				}
				catch
				{
					
				}
			}
			// The collider is turned off and saved so the start cannot be triggered again.
			collider2D.enabled = false;
			CoreGame.SaveProfile.SaveXML(name, WriteAndReadXML.Parametrs.ColliderOff, Application.loadedLevelName);
			Game_03_Camera.GC.audioComponent.clip = Game_03_Camera.GC.soundSelect;
			Game_03_Camera.GC.audioComponent.Play();

            RecoveryHint.RH.SetActive(false);
            RecoveryHint.RH.SetActiveGame(true);
            // A hint completion through complite finishes game 3 through GC.
            RecoveryHint.RH.GetComponent<HintCompleteGame>().complite += () =>
            {
                Game_03_Camera.GC.CompliteGame();
            }; 

			GlobalConstant.Game_3 = true;
			GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
			GUI_Panel.gp.HidePanel();

			GetComponent<ComplexHint>().SetActive(false, false);
		}
		// если предмет есть, но не тот
		else if (CoreGame.player.itemInHand != string.Empty && CoreGame.player.itemInHand != GetComponent<ComplexHint>().ActiveItem.name)
		{
			// The wrong item returns to its inventory slot.
			StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
			Camera.main.GetComponent<Message_script>()._messageContent = CoreGame.WRX.GetStringByID("s06mi_wrongitem");
		}
		//Если понадобится предмет
		else if (CoreGame.player.itemInHand == string.Empty && GlobalConstant.Game_3 == false)
		{
			// After game 3 has started, an empty-handed click does nothing.
			Camera.main.GetComponent<Message_script>()._messageContent = _askBlah;
		}
	}
}
