/*
 * A tower that accepts the selected PartTower. A click sends the part along this tower's named
 * iTween path to the next free slot, and AAA, run when the tween ends, records the part and checks
 * whether the game is solved. currentEmpty counts the parts in the tower and doubles as the index
 * of the next slot in slots_1.
 */
using UnityEngine;
using System.Collections.Generic;

public class MainTower : MonoBehaviour
{
    public string NamePath;

    public List<GameObject> slots;
    public List<Vector3> slots_1;

    public int currentEmpty;
    public int CountPart;
    public int NumberTower;

    public static bool Move = false;

    void OnMouseDown()
    {
        // With currentEmpty 2 and CountPart 3, one more part fits here. After it arrives the count
        // is 3 and the tower refuses further parts.
        if (currentEmpty < CountPart && PartTower.PT != null && PartTower.PT.currentMT != this)
        {
            Move = true;
            foreach (MainTower mt in FindObjectsOfType(typeof(MainTower)))
                mt.GetComponent<Collider2D>().enabled = false;

            PartTower.PT.gameObject.transform.position = iTweenPath.GetPath(NamePath.ToLower())[0];
            if (PartTower.PT.currentMT != null)
                PartTower.PT.currentMT.currentEmpty--;
            PartTower.PT.StartMove();
            // The last node of the shared path is rewritten to the slot position, so the same path
            // ends wherever the next part must land.
            iTweenPath.paths[NamePath.ToLower()].nodes[iTweenPath.paths[NamePath.ToLower()].nodeCount - 1] = slots_1[currentEmpty];
            iTween.MoveTo(PartTower.PT.gameObject, iTween.Hash("path", iTweenPath.GetPath(NamePath.ToLower()), "time", 1.5f,
                "easetype", iTween.EaseType.linear, "oncomplete", "AAA", "oncompletetarget", gameObject));

            Camera_game_10.GC.audioComponent.clip = Camera_game_10.GC.soundMove;
            Camera_game_10.GC.audioComponent.Play();
        }
    }



    void AAA()
    {
        currentEmpty++;

        // Heights are 1-based: the first part placed gets curInTower 1.
        PartTower.PT.curInTower = currentEmpty;


        PartTower.PT.currentMT = this;
        PartTower.PT = null;
        Move = false;

        Camera_game_10.GC.audioComponent.clip = Camera_game_10.GC.soundSwap;
        Camera_game_10.GC.audioComponent.Play();

        bool flag = true;
        foreach (PartTower i in FindObjectsOfType(typeof(PartTower)))
        {
            if (i.NumberPart != i.currentMT.NumberTower || i.NumberInTower != i.curInTower)
                flag = false;
        }

        if (flag)
            Camera_game_10.GC.CompliteGame();
    }

    [ContextMenu("SerializeTower")]
    void SerialSlots()
    {
        // Appends without clearing, so a second run adds the positions again.
        for (int i = 0; i < slots.Count; i++)
        {
            slots_1.Add(slots[i].transform.position);
        }
    }

}
