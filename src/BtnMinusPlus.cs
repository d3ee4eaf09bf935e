/*
 * Scrolls the inventory view on click: an object named Btn_Plus raises CoreGame.player.NumberItem
 * and one named Btn_Minus lowers it, each within a bound.
 */
using UnityEngine;

public class BtnMinusPlus : MonoBehaviour {
    void OnMouseDown()
    {
        if (transform.name == "Btn_Plus")
        {
            // Upper bound leaves six items past the offset; with 10 items, NumberItem stops rising
            // at 4.
            if (CoreGame.player.NumberItem < CoreGame.player.Items.Count - 6)
            {
               CoreGame.player.NumberItem++;
            }
        }
        if (transform.name == "Btn_Minus")
        {
            // NumberItem never goes below 1.
            if (CoreGame.player.NumberItem > 1)
            {
                CoreGame.player.NumberItem--;
            }
        }
    }
}
