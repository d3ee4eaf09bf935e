/*
 * Passes a click to the base hint only when pickItemHog reports ColorInPanel.
 */
using UnityEngine;

public class HintInHog : HintInScene
{
	public override void OnMouseDown()
	{
        if (GetComponent<pickItemHog>() != null && GetComponent<pickItemHog>().ColorInPanel())
		{
			base.OnMouseDown();
		}
	}
}
