/*
 * Shows a picked-up item in a pop-up window, then flies it into an inventory slot. Load must run
 * first: it fills s with the GUI_materials sprites, which Open searches by name. Open blocks input
 * under BlockItem, plays a sound, opens WindowIcons and writes the inventory change to the save
 * profile. Move, started from the window icon button, picks the target slot, raises the panel and
 * animates the icon. It then updates player.Items and the slot sprite and fires one-shot handlers
 * before unblocking. StartMove, andMove and CM collect handlers from Open and Move and are cleared
 * after they fire.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class WindowPickItem
{
    /// <summary>
    /// Serializable holder pairing an item's icon, unassembled and collected textures with its part
    /// count.
    /// </summary>
    [Serializable]
    public class GetItem
    {
        public Texture icoObject;
        public Texture unassembled;
        public Texture collected;
        public int Count;

        public GetItem(Texture main, Texture unassemled, Texture collect, int count)
        {
            this.icoObject = main;
            this.unassembled = unassemled;
            this.collected = collect;
            this.Count = count;
        }
    }
    /// <summary>
    /// The ico object on show; Open sets it and Move sets it back to null at the end, and
    /// BtnWindowIco checks it before starting Move.
    /// </summary>
    public GameObject item;
    private Sprite uncollect;
    private Sprite collect;
    public Sprite[] s;
    public delegate void CloseMove();
    /// <summary>
    /// True during a flight so BtnWindowIco cannot start a second Move.
    /// </summary>
    public static bool moveItem = false;
    /// <summary>
    /// Static one-shot handlers run at the end of Move: Open adds the removal of its audio source,
    /// Move adds lowering the panel.
    /// </summary>
    public static event CloseMove CM;
    public event CloseMove StartMove;
    public event CloseMove andMove;
    public void Load()
    {
        s = Resources.LoadAll<Sprite>("GUI_materials");
        return;
    }
    /// <summary>
    /// True when one more part completes the item; with curCount 2 and allCount 3 it returns true.
    /// </summary>
    public bool FullItem(string name)
    {
        foreach (Item i in CoreGame.player.Items)
        {
            if (i.go.name == name && i.curCount + 1 == i.allCount)
            {
                return true;
            }
        }
        return false;
    }
    public void Open(string t, string un, string coll, int count)
    {
        CoreGame.LocingON("BlockItem");
        uncollect = null;
        collect = null;

        item = GameObject.Find("ico");
        bool newItem = true;
        int IT = 0;
        // The unassembled and collected sprites are looked up only when count > 1; otherwise
        // uncollect stays null, and Move takes the single-item path.
        for (int i = 0; i < s.Length; i++)
        {
            if (count > 1)
            {
                if (s[i].name == un)
                    uncollect = s[i];
                if (s[i].name == coll)
                    collect = s[i];
            }
            if (s[i].name == t)
                item.GetComponent<SpriteRenderer>().sprite = s[i];
        }
        AudioSource audio = Camera.main.GetComponent<AudioSource>();
        // Adds an AudioSource if the camera has none; the CM handler later removes it.
        if (audio == null)
        {
            audio = Camera.main.gameObject.AddComponent<AudioSource>();
        }
        audio.volume = MenuOptions.MO.vol_2;
        audio.clip = (AudioClip)Resources.Load("yGameSND/kp_snd/open_mini_wnd");
        audio.Play();
        StartMove+=()=>
        {
            audio.volume = MenuOptions.MO.vol_2;
            audio.clip = (AudioClip)Resources.Load("yGameSND/kp_snd/item_in_panel_snd");
            audio.Play();
        };
        CM+=()=>
        {
            UnityEngine.Object.Destroy(audio);
        };
        Camera.main.GetComponent<CoreGame>().StartCoroutine(WindowIcons.WI.Open("WindowIcons", CoreGame.WRX.GetNameIcons(t, GlobalConstant.language)));
        // The multi-part path needs both names, a found icon sprite and count above 1.
        if (coll != null && un != null && item.GetComponent<SpriteRenderer>().sprite != null && count > 1)
        {
            foreach (Item i in CoreGame.player.Items)
            {
                // IT is the part count after this pickup; the entry's curCount is raised only
                // later by andMove, after the flight. With curCount 1 and allCount 3, IT is 2 and
                // the unassembled name is saved with 2. With curCount 2, IT equals 3 = allCount,
                // so the collected name is saved and the unassembled entry removed.
                if (i.go == uncollect)
                {
                    IT = i.curCount + 1;
                    andMove+=()=>
                    {
                        foreach (Item u in CoreGame.player.Items)
                        {
                            if (u.go == uncollect)
                            {
                                u.curCount++;
                            }
                        }
                    };
                    newItem = false;
                    if (IT == i.allCount)
                    {
                        CoreGame.SaveProfile.SaveInventory(collect.name, count, IT);
                        CoreGame.SaveProfile.RemoveInventory(uncollect.name);

                    }
                    else
                    {
                        CoreGame.SaveProfile.SaveInventory(uncollect.name, count, IT);
                    }
                }
            }
            // No existing entry: the field newItem and counts tell Move to add a new Item after
            // the flight, saved with its first part.
            if (newItem)
            {
                // This is the field, separate from the local flag of the same name.
                this.newItem = true;
                this.counts = count;
                IT = 1;
                CoreGame.SaveProfile.SaveInventory(uncollect.name, count, IT);
            }
        }
        else
        {
            // A single item is saved under its icon name as 1 of 1.
            CoreGame.SaveProfile.SaveInventory(t, 1, 1);
        }
        // Puts the icon at the window position in front of the camera.
        item.transform.position = new Vector3(0f, 0.1f, -9.7f);
    }
    int counts;
    /// <summary>
    /// Frames per second from GetFPS, used as the number of steps in the flight.
    /// </summary>
    float frame;
    public bool newItem;
    public IEnumerator Move()
    {
        if(StartMove!=null)
        {
            StartMove.Invoke();
            StartMove=null;
        }
        Camera.main.GetComponent<CoreGame>().StartCoroutine(WindowIcons.WI.Close("WindowIcons"));
        string slot = string.Empty;
        Debug.Log(CoreGame.player.Items.Count);
        // On the first page the target is the slot after the last item: with 3 items, Slot_4.
        if (CoreGame.player.NumberItem == 1)
        {
            slot = "Slot_" + (CoreGame.player.NumberItem + CoreGame.player.Items.Count);
        }
        // For an item not yet in the panel with more than five items past the offset, the view
        // scrolls and the item goes to Slot_7. With 10 items at offset 2, NumberItem jumps to 5;
        // with 8 items at offset 2, it rises to 3.
        if ((CoreGame.player.GetSlot(collect) == null) && (CoreGame.player.GetSlot(uncollect) == null))
        {
            if ((CoreGame.player.Items.Count - CoreGame.player.NumberItem) > 5)
            {
                if (CoreGame.player.NumberItem < CoreGame.player.Items.Count - 6)
                {
                    CoreGame.player.NumberItem = CoreGame.player.Items.Count - 5;
                    slot = "Slot_7";
                }
                else
                {

                    slot = "Slot_" + ((CoreGame.player.Items.Count - CoreGame.player.NumberItem) + 1);
                    CoreGame.player.NumberItem++;
                }
            }
        }
        if (CoreGame.player.GetSlot(collect) != null)
        {
            slot = CoreGame.player.GetSlot(collect);
        }
        // A slot that already holds the item wins, and the unassembled slot takes priority over
        // the collected one.
        if (CoreGame.player.GetSlot(uncollect) != null)
        {
            slot = CoreGame.player.GetSlot(uncollect);
        }
        moveItem = true;
        int a = 1;
        Vector3 From = item.transform.position;
        Debug.Log(slot);
        // The panel rises during the flight; the CM handler lowers it again afterwards.
        CoreGame.CG.StartCoroutine(GUI_Panel.gp.MoveUp());
        CM+= () =>
        {
            CoreGame.CG.StartCoroutine(GUI_Panel.gp.MoveDown());
        };
        Vector3 To = GameObject.Find(slot).GetComponent<PickInventory>().TopPosition;
        float dX = To.x - From.x;
        float dY = To.y - From.y;
        // Measures the frame rate before animating; 7 frames summing 0.1167 s gives frame of about
        // 60.
        yield return CoreGame.CG.StartCoroutine(GetFPS());
        // Stops within 0.2 units of the target or once below it, so the target must lie below the
        // start.
        while (Mathf.Abs(item.transform.position.y - To.y) > 0.2f && item.transform.position.y > To.y)
        {
            if(CoreGame.FocusState)
            {
                // x moves linearly and y follows the cube of a/frame, dropping slowly and then
                // fast; after about frame steps (about 1 s) it reaches To. Progress pauses while
                // the game lacks focus.
                item.transform.position = new Vector3(From.x + dX / frame * a, From.y + dY * Mathf.Pow(a / frame, 3), item.transform.position.z);
                a++;
                yield return null;
            }
            else
            {
                yield return null;
            }
        }
        // Applies the delayed curCount increase from Open now that the flight is over.
        if (andMove != null)
        {
            andMove.Invoke();
            andMove=null;
        }
        CoreGame.LocingOff("BlockItem");
        item.transform.position = To;
        // A non-null uncollect marks the multi-part path.
        if (uncollect != null)
        {
            if (newItem)
            {
                CoreGame.player.Items.Add(new Item(collect.name, uncollect, counts));
                GameObject.Find(slot).GetComponent<SpriteRenderer>().sprite = uncollect;
                newItem = false;
            }
            foreach (Item i in CoreGame.player.Items)
            {
                if (i.go == uncollect)
                {
                    // Once all parts are collected, the entry and the slot switch to the collected
                    // sprite.
                    if (i.curCount == i.allCount)
                    {
                        i.NewSprite(collect);
                        GameObject.Find(slot).GetComponent<SpriteRenderer>().sprite = collect;
                    }
                }
            }
        }
        else
        {
            // A single item is added under its icon sprite's name with count 1.
            CoreGame.player.Items.Add(new Item(item.GetComponent<SpriteRenderer>().sprite.name, item.GetComponent<SpriteRenderer>().sprite, 1));
            GameObject.Find(slot).GetComponent<SpriteRenderer>().sprite = item.GetComponent<SpriteRenderer>().sprite;
        }
        if (CM != null)
        {
            CM.Invoke();
            CM = null;
        }
        // Hides the icon by moving it behind the camera and making it transparent.
        item.transform.position = new Vector3(0f, 0f, 10f);
        item.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0f);
        moveItem = false;
        item = null;
    }
    /// <summary>
    /// Averages deltaTime over 7 frames and stores the reciprocal in frame.
    /// </summary>
    IEnumerator GetFPS()
    {
        int i = 0;
        float t = 0;
        while (i < 7)
        {
            i++;
            t += Time.deltaTime;
            yield return null;
        }
        frame = 1 / (t / 7);
    }
}
