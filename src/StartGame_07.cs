/*
 * Clicking this object starts puzzle 7 when the player holds the item named by
 * ComplexHint.ActiveItem. With an empty hand it shows the _askBlah text, and a wrong item goes
 * back to its slot with a wrong-item message. The right item is consumed and Game_7 is set, the
 * select sound plays, and the collider and kamen sprite changes are saved with the level name.
 * RecoveryHint is switched to game mode, with its completion hooked to Game_07_camera.
 */
using UnityEngine;

public class StartGame_07 : MonoBehaviour
{
    public string _askBlah;
    public string _askBlah_ID;

    void Start()
    {
        _askBlah = CoreGame.WRX.GetStringByID(_askBlah_ID);
    }

    void OnMouseDown()
    {
        if (CoreGame.player.itemInHand == string.Empty)
            Camera.main.GetComponent<Message_script>()._messageContent = _askBlah;
        else
        {
            if (CoreGame.player.itemInHand == GetComponent<ComplexHint>().ActiveItem.name)
            {
                CoreGame.player.itemInHand = string.Empty;
                // Game_7 gates Clock clicks and Game_07_camera's caption and cheat key.
                GlobalConstant.Game_7 = true;
				// The GC setter already ran this in Start; calling it again here reloads the clips
				// before soundSelect plays.
				Game_07_camera.GC.LoadResources();
                Game_07_camera.GC.audioComponent.clip = Game_07_camera.GC.soundSelect;
                Game_07_camera.GC.audioComponent.Play();
                CoreGame.SaveProfile.SaveXML(name, WriteAndReadXML.Parametrs.ColliderOff, Application.loadedLevelName);
                GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
                GetComponent<Collider2D>().enabled = false;
                GameObject.Find("kamen").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("kamen_refleks").GetComponent<SpriteRenderer>().enabled = true;
                CoreGame.SaveProfile.SaveXML("kamen", WriteAndReadXML.Parametrs.SpriteOn, Application.loadedLevelName);
                CoreGame.SaveProfile.SaveXML("kamen_refleks", WriteAndReadXML.Parametrs.SpriteOn, Application.loadedLevelName);
                RecoveryHint.RH.SetActive(false);
                RecoveryHint.RH.SetActiveGame(true);
                RecoveryHint.RH.GetComponent<HintCompleteGame>().complite += () => { Game_07_camera.GC.CompliteGame(); };
                GUI_Panel.gp.HidePanel();
                GetComponent<ComplexHint>().SetActive(false, false);
            }
            else
            {
                StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
                Camera.main.GetComponent<Message_script>()._messageContent = CoreGame.WRX.GetStringByID("s18mi_wrongitem");
            }
        }
    }
}
