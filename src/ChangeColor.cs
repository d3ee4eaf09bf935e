/*
 * While a brush is carried, a click loads this object's Color index into it.
 */
using UnityEngine;

public class ChangeColor : MonoBehaviour {

	public int Color = 0;

	void OnMouseDown()
	{
		if(Brush.move)
		{
			Brush.brush.SetColor(Color);
		}
	}
}
