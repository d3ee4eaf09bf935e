/*
 * Starts the first puzzle from a click. With an empty hand, the click shows a prompt. The matching
 * item starts the game, and any other item shows a message and returns to its slot.
 */
using UnityEngine;

public class StartGame_1 : MonoBehaviour
{
  public string _askBlah;
  public string _askBlah_ID;
  void Start()
  {
    // The prompt text is looked up once, from the ID set on this component.
    _askBlah = CoreGame.WRX.GetStringByID(_askBlah_ID);
  }
  void OnMouseDown()
  {
    if (CoreGame.player.itemInHand == string.Empty)
      Camera.main.GetComponent<Message_script>()._messageContent = _askBlah;
    else
    {
      // The item matches when its name equals the name of ComplexHint's ActiveItem.
      if (GetComponent<ComplexHint>().ActiveItem.name == CoreGame.player.itemInHand)
      {
        RecoveryHint.RH.SetActive(false);
        RecoveryHint.RH.SetActiveGame(true);
        // The hint system can also finish the puzzle through its complite event, which calls
        // OnCamera's CompliteGame.
        RecoveryHint.RH.
                      GetComponent<HintCompleteGame>().complite += () => 
        { 
          OnCamera.OC.CompliteGame(); 
        };
        GetComponent<AudioSource>().Play();
        // The collider is switched off and that state is saved, so this trigger cannot start the
        // puzzle twice.
        GetComponent<Collider2D>().enabled = false;
        GlobalConstant.Game_1 = true;
        GameObject.Find("i2").GetComponent<SpriteRenderer>().enabled = true;
        CoreGame.SaveProfile.SaveXML("i2", "SpriteOn", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML(name, WriteAndReadXML.Parametrs.ColliderOff, Application.loadedLevelName);
        // The item is used up: its inventory slot is cleared and the panel is hidden while the
        // puzzle runs.
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        GUI_Panel.gp.HidePanel();
        OnCamera.OC.ShowStart();
      }
      else
      {
        Camera.main.GetComponent<Message_script>()._messageContent = CoreGame.WRX.GetStringByID("s02mi_wrongitem");
        StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
      }
    }
  }
}
