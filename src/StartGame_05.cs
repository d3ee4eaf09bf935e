/*
 * Starts the camera puzzle when the item named by ComplexHint's ActiveItem is used on this object.
 */
using UnityEngine;

public class StartGame_05: MonoBehaviour
{

		public string _askOskolok;
		public string _askOskolok_ID;
		public string _notOskolok;
		public string _notOskolok_ID;
		private static HintCompleteGame.ComplieteGame aat;

		void Start ()
		{
				_askOskolok = CoreGame.WRX.GetStringByID(_askOskolok_ID);
				_notOskolok = CoreGame.WRX.GetStringByID(_notOskolok_ID);
		}

		void OnMouseDown ()
		{
				// The match is tested first. Any other held item is then sent back with
				// _notOskolok, and an empty hand gets _askOskolok.
				if (CoreGame.player.itemInHand == GetComponent<ComplexHint> ().ActiveItem.name) {
						CoreGame.player.itemInHand = string.Empty;
						Game_05_camera.GC.Play ();
						Game_05_camera.GC.audioComponent.clip = Game_05_camera.GC.soundSelect;
						Game_05_camera.GC.audioComponent.Play ();
						// Game_5 turns on Game_05_camera's label drawing and its cheat shortcut.
						GlobalConstant.Game_5 = true;
						RecoveryHint.RH.SetActive(false);
						RecoveryHint.RH.SetActiveGame(true);
						// A recovery-hint completion runs the same CompliteGame that PartPick
						// triggers when no parts are left.
						RecoveryHint.RH.GetComponent<HintCompleteGame>().complite += () => {
							Game_05_camera.GC.CompliteGame ();
						};
						// The collider-off state is saved before the held item is cleared from its
						// slot and the collider is disabled.
						CoreGame.SaveProfile.SaveXML(name, WriteAndReadXML.Parametrs.ColliderOff, Application.loadedLevelName);
						GameObject.Find (CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
						GetComponent<Collider2D> ().enabled = false;
					//Выключаем пузырь
						GUI_Panel.gp.HidePanel ();
					//Выключаем индикатор
						GetComponent<ComplexHint>().SetActive(false, false);//окончательно отключаем HogUse
				}else if(CoreGame.player.itemInHand != string.Empty){
						StartCoroutine(GameObject.Find (CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome ());
						Camera.main.GetComponent<Message_script> ()._messageContent = _notOskolok;
				}else if(CoreGame.player.itemInHand == string.Empty){
						Camera.main.GetComponent<Message_script> ()._messageContent = _askOskolok;
				}
		}

}
