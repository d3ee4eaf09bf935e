/*
 * Hides this hint, then passes the click on only when the collected item is full.
 */
using UnityEngine;

public class HintCollectItem : HintInScene
{
	public override void OnMouseDown()
	{
		SetActive(false, false);
        // FullItem is called once for the log and again for the check.
        Debug.Log (CoreGame.WPI.FullItem(GetComponent<PickItem>().unassembled.name));
        if (CoreGame.WPI.FullItem(GetComponent<PickItem>().unassembled.name))
        {
			base.OnMouseDown();
		}
	}
}
