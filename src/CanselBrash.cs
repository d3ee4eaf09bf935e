/*
 * Clicking empties and drops the brush currently held, if there is one.
 */
using UnityEngine;

public class CanselBrash : MonoBehaviour {

	void OnMouseDown()
	{
		if(Brush.brush != null)
		{
			Brush.brush.SetColor(-1);
			Brush.brush.CanselBrush();
		}
	}
}
