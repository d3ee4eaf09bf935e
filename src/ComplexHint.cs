/*
 * Shows a hint that points the player to an inventory item needed at this spot. The fly-to target
 * is found by matching ActiveItem against the sprites in the seven Slot_ objects, and the
 * inventory is repositioned if no slot shows it. A click is passed to the base hint only when the
 * item in hand matches ActiveItem.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ComplexHint : HintInScene {

    public Sprite ActiveItem;
	public static string itemInHand;

    public override IEnumerator ShowHint (Transform hour)
	{
		// The base hint and the inventory effect run as separate coroutines, so both proceed side
		// by side; this method only yields once.
		StartCoroutine (base.ShowHint(hour));

		StartCoroutine (InventoryItem (hour));
		
		yield return null;
	}

    private IEnumerator InventoryItem(Transform hour)
	{
		// Raises the GUI panel before looking up the slots.
		StartCoroutine(GUI_Panel.gp.MoveUp());

		Vector3 to = new Vector3();
		bool find = false;

        // Slots are numbered 1 to 7. There is no break, so if several slots show the sprite, the
        // last match sets the target.
        for (int i = 1; i < 8; i++)
        {
            if (GameObject.Find("Slot_" + i).GetComponent<SpriteRenderer>().sprite == ActiveItem)
            {
                find = true;
                to = GameObject.Find("Slot_" + i).GetComponent<PickInventory>().TopPosition;
            }
        }

        if (!find)
        {
            // If ActiveItem is not among the player's items, index stays 0 and is clamped to 1
            // below.
            int index = 0;

            for (int i = 0; i < CoreGame.player.Items.Count; i++)
            {
                if (CoreGame.player.Items[i].go == ActiveItem)
                {
                    index = i;
                    break;
                }
            }

            // Moves the item five places back from the start, with a floor of 1. For example, item
            // index 8 gives NumberItem 3, while index 3 gives 3 - 5 = -2, which is clamped to 1.
            if ((index - 5) < 1)
            {
                index = 1;
            }
            else
            {
                index = index - 5;
            }

            CoreGame.player.NumberItem = index;

            // The same seven slots are scanned again after NumberItem is set. If there is still no
            // match, to stays the zero vector.
            for (int i = 1; i < 8; i++)
            {
                if (GameObject.Find("Slot_" + i).GetComponent<SpriteRenderer>().sprite == ActiveItem)
                {
                    find = true;
                    to = GameObject.Find("Slot_" + i).GetComponent<PickInventory>().TopPosition;
                }
            }
        }

		Vector3 v = new Vector3 (hour.position.x, hour.position.y, -9.5f);
		GameObject effect = Instantiate (Resources.Load ("Prefab/mover_Inv"), v, Quaternion.identity) as GameObject;
		effect.GetComponent<AudioSource>().volume = MenuOptions.MO.vol_2;

		AnimationObject ao = effect.AddComponent<AnimationObject>();

		// When the animation ends, the panel state is set to up and the effect object is
		// destroyed.
		ao.FinishAnim += () => {
			GUI_Panel.gp.StatePanel = GUI_Panel.State.up;
			Destroy(effect);
		};

		ao.PlayAnimation("hint_in_panel");

		iTween.MoveTo(effect.gameObject, iTween.Hash( "x", to.x , "y", to.y,  "time", 1f , "easetype", iTween.EaseType.linear) );

		yield return null;
	}

	public override void OnMouseDown()
	{
		// The item in hand is compared by name with the ActiveItem sprite.
		if (CoreGame.player.itemInHand == ActiveItem.name)
		{
			base.OnMouseDown();
		}
	}
}
