/*
 * When clicked with ico_sickle in hand, checks the save XML to see whether every listed object is
 * marked Delete in its scene. It then adds a handler to the Apply component's Spike event: clear
 * the current inventory slot if all are marked, or send the item home otherwise.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
using System;

public class Spike_1 : MonoBehaviour
{
    [Serializable]
    public class SpikeItem
    {
        public string name;
        public string nameScenes;
    }
    public List<SpikeItem> list = new List<SpikeItem>();
    void OnMouseDown()
    {
        if (CoreGame.player.itemInHand == "ico_sickle")
        {
            // An empty list leaves flag true, so the slot gets cleared.
            bool flag = true;
            foreach (SpikeItem s in list)
            {
                if(!LoadScenes(s.name,s.nameScenes))
                {
                    flag = false;
                    break;
                }
            }
            if (flag)
            {
                GetComponent<Apply>().Spike += () => { GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory(); };
            }
            else
            {
                GetComponent<Apply>().Spike += () =>
                {
                    StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
                };
            }
        }
    }
    /// <summary>
    /// Finds the root child named scenes_ plus the scene name and returns true if it holds a child
    /// with that name whose text is Delete. For name rock and scene 3, it matches an element
    /// scenes_3 that contains a rock element with text Delete.
    /// </summary>
    public bool LoadScenes(string name, string scenes)
    {
        foreach (XmlNode chieldNode in CoreGame.SaveProfile.reader.DocumentElement)
        {
            
            if (chieldNode.Name == "scenes_" + scenes)
            {
                foreach (XmlNode grayndNode in chieldNode.ChildNodes)
                {
                    // Errors while reading a node are ignored, and the scan goes on.
                    try
                    {
                        if (grayndNode.InnerText == "Delete" && grayndNode.Name == name)
                        {
                            return true;
                        }
                    }
                    catch { }
                }
            }
        }
        return false;  
    }
}
