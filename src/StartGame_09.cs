/*
 * The object that starts the two-stage puzzle. With an empty hand, a click shows the localized
 * prompt. Holding the item named by its ComplexHint, a click uses the item up and sets up
 * GameOnCamera09. Any other item goes back to its inventory slot with a wrong-item message.
 */
using UnityEngine;

public class StartGame_09 : MonoBehaviour
{
    public string _askBlah;
    public string _askBlah_ID;
    
    void Start()
    {
        // The prompt text is resolved from its ID once, at start.
        _askBlah = CoreGame.WRX.GetStringByID(_askBlah_ID);
    }
    void OnMouseDown()
    {
        
        if (CoreGame.player.itemInHand == string.Empty)
        {
            Camera.main.GetComponent<Message_script>()._messageContent = _askBlah;
        }
        else
        {
            if (CoreGame.player.itemInHand == GetComponent<ComplexHint>().ActiveItem.name)
            {
                CoreGame.player.itemInHand = string.Empty;
                // Game_9 turns on GameOnCamera09's caption and cheat key.
                GlobalConstant.Game_9 = true;
                GameOnCamera09.GC.LoadResources();
                GameOnCamera09.GC.audioComponent.clip = GameOnCamera09.GC.soundSelect;
                GameOnCamera09.GC.audioComponent.Play();
                CoreGame.SaveProfile.SaveXML(name, WriteAndReadXML.Parametrs.ColliderOff, Application.loadedLevelName);
                GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
                GetComponent<Collider2D>().enabled = false;
                // fishka_oboroten is shown and made clickable, and both states are saved for the
                // scene.
                GameObject.Find("fishka_oboroten").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("fishka_oboroten").GetComponent<Collider2D>().enabled = true;
                CoreGame.SaveProfile.SaveXML("fishka_oboroten", WriteAndReadXML.Parametrs.SpriteOn, Application.loadedLevelName);
                CoreGame.SaveProfile.SaveXML("fishka_oboroten", WriteAndReadXML.Parametrs.ColliderOn, Application.loadedLevelName);
                RecoveryHint.RH.SetActive(false);
                RecoveryHint.RH.SetActiveGame(true);
                // The hint component's complite event is wired to GameOnCamera09.GC.CompliteGame.
                RecoveryHint.RH.GetComponent<HintCompleteGame>().complite += new HintCompleteGame.ComplieteGame(delegate { GameOnCamera09.GC.CompliteGame(); });
                StartCoroutine(GameOnCamera09.GC.Show());
                GUI_Panel.gp.HidePanel();
                GetComponent<ComplexHint>().SetActive(false, false);
               
            }
            else
            {
                // GoHome runs as a coroutine on the inventory slot object named by currSlot.
                StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
                Camera.main.GetComponent<Message_script>()._messageContent = CoreGame.WRX.GetStringByID("s21mi_wrongitem");
            }
        }
    }
}
