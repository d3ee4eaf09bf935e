/*
 * Starts the wire puzzle when the right inventory item is used on this object.
 */
using UnityEngine;

public class StartGame_04: MonoBehaviour
{

		public string _askBlah;
		public string _askBlah_ID;
		private static HintCompleteGame.ComplieteGame aar;

		void Start ()
		{
				_askBlah = CoreGame.WRX.GetStringByID(_askBlah_ID);
		}

		void OnMouseDown ()
		{
				// An empty hand shows _askBlah, and the item named by ComplexHint's ActiveItem
				// starts the puzzle. Any other item goes back to its slot with a wrong-item
				// message.
				if (CoreGame.player.itemInHand == string.Empty) {
						Camera.main.GetComponent<Message_script> ()._messageContent = _askBlah;
				} else if (CoreGame.player.itemInHand == GetComponent<ComplexHint> ().ActiveItem.name) {
						CoreGame.player.itemInHand = string.Empty;
						Game_04.Game.Play ();
						Game_04.Game.audioComponent.clip = Game_04.Game.soundSelect;
						Game_04.Game.audioComponent.Play ();
						// Game_4 turns on Game_04's label drawing and its cheat shortcut.
						GlobalConstant.Game_4 = true;

						CoreGame.SaveProfile.SaveXML ("a10_lampochki", "SpriteOn", "scene10");

						RecoveryHint.RH.SetActive(false);
						RecoveryHint.RH.SetActiveGame(true);
						// Completing through the recovery hint runs the same CompliteGame as
						// solving the puzzle.
						RecoveryHint.RH.GetComponent<HintCompleteGame>().complite += () => {
							Game_04.Game.CompliteGame ();
						};

						StartCoroutine (Game_04.Game.Show ());
						// The collider is turned off and that state saved, so this object cannot
						// start the puzzle twice.
						GetComponent<Collider2D> ().enabled = false;
						CoreGame.SaveProfile.SaveXML(name, WriteAndReadXML.Parametrs.ColliderOff, Application.loadedLevelName);
						GameObject.Find (CoreGame.player.currSlot).GetComponent<PickInventory> ().CleanInventory ();
						//Вимикаєм бульбашку
						GUI_Panel.gp.HidePanel ();
						//Відключаєм індикатор
						GetComponent<ComplexHint> ().SetActive (false, false);//окончательно отключаем HogUse

						

				} else {
						StartCoroutine(GameObject.Find (CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome ());
						Camera.main.GetComponent<Message_script> ()._messageContent = CoreGame.WRX.GetStringByID("s10mi_wrongitem");
						//Чої це вона засунула в ручку?
				}

		}
}
