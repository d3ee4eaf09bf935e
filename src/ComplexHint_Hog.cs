using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Shows a hint for a hidden-object scene that flies from the hint position to the first active
/// object in ActivesItem. A click is passed to the base hint only when an active entry's sprite
/// name equals the item in hand.
/// </summary>
public class ComplexHint_Hog : HintInScene
{
	public List<GameObject> ActivesItem;

	private GameObject AI;

	public override IEnumerator ShowHint (Transform hour)
	{
		StartCoroutine (base.ShowHint(hour));
		
		StartCoroutine (InventoryItem (hour));
		
		yield return null;
	}

    private IEnumerator InventoryItem(Transform hour)
    {
        // Takes the first active entry. AI is a field and is not cleared here, so it keeps its
        // earlier value when no entry is active.
        foreach (GameObject go in ActivesItem)
        {
            if (go.activeSelf)
            {
                AI = go;
                break;
            }
        }

        Vector3 v = new Vector3(hour.position.x, hour.position.y, -9.5f);
        GameObject effect = Instantiate(Resources.Load("Prefab/mover_Inv"), v, Quaternion.identity) as GameObject;
        effect.GetComponent<AudioSource>().volume = MenuOptions.MO.vol_2;
        AnimationObject ao = effect.AddComponent<AnimationObject>();

        ao.FinishAnim += () =>
        {
            Destroy(effect);
        };

        ao.PlayAnimation("hint_in_panel");

        // When AI is null, the effect plays where it spawned and does not move.
        if (AI != null)
        {
            // Only x and y are passed to iTween, so the z built here has no effect on the move.
            Vector3 to = new Vector3 (AI.transform.position.x, AI.transform.position.y, hour.position.z);
            iTween.MoveTo(effect.gameObject, iTween.Hash("x", to.x, "y", to.y, "time", 1f, "easetype", iTween.EaseType.linear));
        }

        yield return null;
    }
	
	public override void OnMouseDown()
	{
		foreach (GameObject ai in ActivesItem)
		{
			// An exception on one entry, such as a missing renderer or sprite, is swallowed, and
			// the loop goes on to the next entry.
			try
			{
                if (CoreGame.player.itemInHand != string.Empty && ai.activeSelf && ai.GetComponent<SpriteRenderer>().sprite.name == CoreGame.player.itemInHand)
				{
					base.OnMouseDown();
					break;
				}
			}
            catch { }
		}
	}
}
