/*
 * Starts the wolves-and-sheep puzzle when the player uses the required item on this object. It
 * consumes the item, sets GlobalConstant.Game_10 so Game_11_camera begins drawing, reveals and
 * saves the three volk sprites, and switches the hint system to game mode with completion routed
 * to Game_11_camera.GC.CompliteGame. A wrong item goes back to its slot with a message, and an
 * empty hand only shows the request text.
 */
using UnityEngine;

public class StartGame_11 : MonoBehaviour {

    public string _askOskolok;
    public string _askOskolok_ID;
    public string _notOskolok;
    public string _notOskolok_ID;

    void Start() {
        _askOskolok = CoreGame.WRX.GetStringByID(_askOskolok_ID);
        _notOskolok = CoreGame.WRX.GetStringByID(_notOskolok_ID);
        // Needs Game_11_camera.GC to be assigned already, which happens in that class's Start.
        Game_11_camera.GC.LoadResources();
    }

    private void OnMouseDown() {

        // The held item is compared by name with the item the ComplexHint expects.
        if (CoreGame.player.itemInHand == GetComponent<ComplexHint>().ActiveItem.name) {

            CoreGame.player.itemInHand = string.Empty;
            GlobalConstant.Game_10 = true;
            CoreGame.SaveProfile.SaveXML("zverywki", "SpriteOn", "scene32");
            CoreGame.SaveProfile.SaveXML(name, WriteAndReadXML.Parametrs.ColliderOff, Application.loadedLevelName);
            GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
            // Disabling the collider stops further clicks, matching the ColliderOff state saved
            // above.
            GetComponent<Collider2D>().enabled = false;
            Game_11_camera.GC.audioComponent.clip = Game_11_camera.GC.soundSelect;
            Game_11_camera.GC.audioComponent.Play();
            GameObject.Find("volk_1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("volk_2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("volk_3").GetComponent<SpriteRenderer>().enabled = true;
            CoreGame.SaveProfile.SaveXML("volk_1", WriteAndReadXML.Parametrs.SpriteOn, Application.loadedLevelName);
            CoreGame.SaveProfile.SaveXML("volk_2", WriteAndReadXML.Parametrs.SpriteOn, Application.loadedLevelName);
            CoreGame.SaveProfile.SaveXML("volk_3", WriteAndReadXML.Parametrs.SpriteOn, Application.loadedLevelName);
            RecoveryHint.RH.SetActive(false);

            RecoveryHint.RH.SetActiveGame(true);
            RecoveryHint.RH.GetComponent<HintCompleteGame>().complite += () => Game_11_camera.GC.CompliteGame();

            GUI_Panel.gp.HidePanel();
            GetComponent<ComplexHint>().SetActive(false, false);
        }
        else if (CoreGame.player.itemInHand != string.Empty) {
            StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
            Camera.main.GetComponent<Message_script>()._messageContent = _notOskolok;
        }
        else if (CoreGame.player.itemInHand == string.Empty) {
            Camera.main.GetComponent<Message_script>()._messageContent = _askOskolok;
        }
    }
}
