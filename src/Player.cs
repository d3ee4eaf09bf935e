/*
 * Holds the inventory list and shows it in seven slots, Slot_1 to Slot_7, as a window that starts
 * at the 1-based NumberItem. Setting NumberItem redraws the slots, and GetSlot and Recalculation
 * scroll the window by setting it.
 */
using UnityEngine;
using System.Collections.Generic;

public class Player
{
    private int numberItem = 1;
    private string CurrSlot = string.Empty;

    public List<Item> Items = new List<Item>();

    public string itemInHand = string.Empty;

    public string currSlot
    {
        // Returns the stored slot if one is set. Otherwise, with an item in hand, it finds the
        // slot whose sprite name equals itemInHand, and if none matches it returns empty.
        get
        {
            if (CurrSlot != string.Empty) return CurrSlot;

            if (CurrSlot == string.Empty && itemInHand != string.Empty)
            {
                for (int i = 1; i < 8; i++)
                    if (GameObject.Find("Slot_" + i).GetComponent<SpriteRenderer>().sprite != null)
                        if (GameObject.Find("Slot_" + i).GetComponent<SpriteRenderer>().sprite.name == itemInHand)
                            return "Slot_" + i;
            }

            return string.Empty;
        }
        set
        {
            CurrSlot = value;
        }
    }

    public int NumberItem
    {
        get
        {
            return numberItem;
        }
        set
        {
            // Fills the slots from Items[numberItem-1] onward; an index out of range throws, and
            // the catch clears that slot. Example: with NumberItem 3 and 5 items, slots 1–3 show
            // Items[2..4] and slots 4–7 are empty.
            numberItem = value;
            int SlotCount = 1;
            for (int i = numberItem - 1; i < numberItem + 6; i++)
            {
                try
                {
                    GameObject.Find("Slot_" + SlotCount).GetComponent<SpriteRenderer>().sprite = Items[i].go;
                }
                catch
                {
                    GameObject.Find("Slot_" + SlotCount).GetComponent<SpriteRenderer>().sprite = null;
                }
                SlotCount++;
            }
        }
    }

    /// <summary>
    /// When no item matches, the result equals Items.Count.
    /// </summary>
    public int GetIndexItem(string name)
    {
        int index = 0;
        foreach (Item i in Items)
        {
            if (i.name == name)
                break;
            index++;
        }
        return index;
    }

    /// <summary>
    /// Scrolls so that the item is visible. An item before the window becomes Slot_1; an item past
    /// it sets NumberItem to i-5 and lands in Slot_7. Example: NumberItem 1 and i 9 give NumberItem
    /// 4 and Slot_7. Returns null when the sprite is not found.
    /// </summary>
    public string GetSlot(Sprite item)
    {
        for (int i = 0; i < Items.Count; i++)
        {
            if (item == CoreGame.player.Items[i].go)
            {
                // Если слот вне зоны
                if (i + 1 < NumberItem)
                {
                    NumberItem = i + 1;
                    return "Slot_1";
                }
                else if (i + 1 >= NumberItem && i + 1 <= NumberItem + 6)
                {
                    return "Slot_" + (i - CoreGame.player.NumberItem + 2);
                }
                else if (i >= NumberItem + 6)
                {
                    NumberItem = i - 5;
                    return "Slot_7";
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Example: with 8 items and NumberItem 3, only 5 items lie past the start, so NumberItem steps
    /// back to 2 and the last slot fills.
    /// </summary>
    public void Recalculation()
    {
        if (Items.Count - NumberItem < 6 && NumberItem > 1)
            NumberItem--;
    }

    public string GetName(Sprite name)
    {
        if (name != null)
        {
            foreach (Item i in Items)
            {
                if (i.go == name)
                {
                    if (i.allCount > 1 && i.allCount != i.curCount)
                        return i.name;
                    else
                        return i.name;
                }
            }
        }
        return null;
    }

    public Item GetItem(Sprite name)
    {
        foreach (Item i in Items)
        {
            if (i.go == name)
                return i;
        }
        return null;
    }
}
