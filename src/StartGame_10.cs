/*
 * The object that starts the tower game once every listed item is placed. Each click with an item
 * matching an entry of ch uses the item up, shows that entry's sprite and saves per-item progress.
 * CheckStart then tests whether all HINT-tagged sprites are visible. When they are, the HINT1
 * parts fade in, Block's collider is turned off, and GlobalConstant.Game_8 is set so
 * Camera_game_10 shows its caption and accepts the cheat key. An empty hand gets a prompt, and an
 * item that matches nothing is sent back with a different message.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StartGame_10 : MonoBehaviour
{
    public List<ComplexHint> ch = new List<ComplexHint>();
    public string _askOskolok;
    public string _askOskolok_ID;
    public string _notOskolok;
    public string _notOskolok_ID;

    void Start()
    {
        // Needs Camera_game_10.GC to be assigned already, since it reaches the instance through
        // that static.
        Camera_game_10.GC.LoadResources();
        _askOskolok = CoreGame.WRX.GetStringByID(_askOskolok_ID);
        _notOskolok = CoreGame.WRX.GetStringByID(_notOskolok_ID);
    }
    void OnMouseDown()
    { 
        // f records whether the click was handled. Only when it stays false is the held item sent
        // back.
        bool f = false;
        if (CoreGame.player.itemInHand == string.Empty)
            {
                Camera.main.GetComponent<Message_script>()._messageContent = _askOskolok;
                f = true;
            }
        else
        {
            foreach (ComplexHint i in ch)
                if (CoreGame.player.itemInHand == i.ActiveItem.name)
                {
                    if (CoreGame.player.itemInHand == "ico_whitebird")
                    {
                        // Each bird item saves the zone_MI hint with its own index, 0 to 3, plus a
                        // sprite flag for scene27. Index 4 is saved once all items are placed.
                        CoreGame.SaveProfile.SaveHint("zone_MI", false, false,0,"scene27");
                        CoreGame.SaveProfile.SaveXML("a27_p2", "SpriteOn", "scene27");
                        
                    }
                    else if (CoreGame.player.itemInHand == "ico_greenbird")
                    {
                        CoreGame.SaveProfile.SaveHint("zone_MI", false, false, 1, "scene27");
                        CoreGame.SaveProfile.SaveXML("popugay1", "SpriteOn", "scene27");

                    }
                    else if (CoreGame.player.itemInHand == "ico_bluebird")
                    {
                        CoreGame.SaveProfile.SaveHint("zone_MI", false, false, 2, "scene27");
                        CoreGame.SaveProfile.SaveXML("a27_p1", "SpriteOn", "scene27");
                    }
                    else if (CoreGame.player.itemInHand == "ico_redbird")
                    {
                        CoreGame.SaveProfile.SaveHint("zone_MI", false, false, 3, "scene27");
                        CoreGame.SaveProfile.SaveXML("a27_p3", "SpriteOn", "scene27");
                    }



                    Camera_game_10.GC.audioComponent.clip = Camera_game_10.GC.soundSelect;
                    Camera_game_10.GC.audioComponent.Play();
                    f = true;
                    CoreGame.player.itemInHand = string.Empty;
                    CoreGame.SaveProfile.SaveXML(i.transform.name, WriteAndReadXML.Parametrs.SpriteOn, Application.loadedLevelName);
                    GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
                    i.GetComponent<SpriteRenderer>().enabled = true;
                    i.SetActive(false, false);
                    // CheckStart runs after every placement, so the game starts on whichever click
                    // places the last item.
                    if (CheckStart())
                    {
                        GlobalConstant.Game_8 = true;
                        RecoveryHint.RH.SetActive(false);
                        RecoveryHint.RH.SetActiveGame(true);
                        // The hint component's complite event is wired to
                        // Camera_game_10.GC.CompliteGame.
                        RecoveryHint.RH.GetComponent<HintCompleteGame>().complite += new HintCompleteGame.ComplieteGame(delegate { Camera_game_10.GC.CompliteGame(); });
                        GUI_Panel.gp.HidePanel();
                        CoreGame.SaveProfile.SaveHint("zone_MI", true, true, 4, "scene27");
                    }
                    
                    
                }
        }
        if (!f)
        {
            Camera.main.GetComponent<Message_script>()._messageContent = _notOskolok;
            StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
        }
    }
    

    public bool CheckStart()
    {
        // With no HINT-tagged objects, the check passes at once.
        bool f = true;
        foreach (GameObject g in GameObject.FindGameObjectsWithTag("HINT"))
        {
            if (!g.GetComponent<SpriteRenderer>().enabled)
                f = false;
        }
        if (f)
        {
            
            foreach (GameObject g in GameObject.FindGameObjectsWithTag("HINT"))
            {
                g.GetComponent<SpriteRenderer>().enabled = false;
            }
            foreach (GameObject g in GameObject.FindGameObjectsWithTag("HINT1"))
            {
                foreach (SpriteRenderer s in g.GetComponentsInChildren<SpriteRenderer>())
                {
                    // StartCoroutine runs ShowPart up to its first yield, so each sprite's colour
                    // is already near 0 before the sprite is enabled. ShowPart then raises colour
                    // and alpha by 2 per second, reaching full in about 0.5 s.
                    StartCoroutine(ShowPart(s));
                    s.enabled = true;
                }
            }
            GameObject.Find("Block").GetComponent<Collider2D>().enabled = false;
            CoreGame.SaveProfile.SaveXML("Block", WriteAndReadXML.Parametrs.ColliderOff, Application.loadedLevelName);
            return true;
        }
        return false;
    }

    IEnumerator ShowPart(SpriteRenderer sr)
    {
        float f = 0;
        while (f < 1)
        {
            f += 2 * Time.deltaTime;
            sr.color = new Color(f, f, f, f);
            yield return null;
        }
    }
}
