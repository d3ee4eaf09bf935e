/*
 * One digit wheel of the safe lock. A click, ignored while the dial turns, selects this wheel as
 * MainCircle.currentGO and moves the "strelochkaNumber" marker to its "up" child, keeping the
 * marker's own z. It then sets the up and down neighbour sprites around the dial's currentNumber,
 * wrapping between 0 and 9. Hovering swaps the shader to give a tinted highlight.
 */
using UnityEngine;

public class ChangeNumber : MonoBehaviour {
	
	public int Number = 0;
	public int currentNubmer = 0;

	void OnMouseDown()
	{
		if(!MainCircle.move)
		{
			Vector3 pos = transform.FindChild("up").transform.position;
			
			GameObject.Find("strelochkaNumber").transform.position = new Vector3(pos.x, pos.y, GameObject.Find("strelochkaNumber").transform.position.z);
			MainCircle t = FindObjectOfType(typeof(MainCircle)) as MainCircle;
			t.currentGO = Number;
			
			// The neighbours come from the dial's currentNumber and not from this wheel's
			// currentNubmer, with wrap-around: 9 gives down 0 and up 8, and 0 gives down 1 and up
			// 9.
			if(t.currentNumber + 1 > 9)
			{
				transform.FindChild("down").GetComponent<SpriteRenderer>().sprite = t.AllNumberts[0];
				transform.FindChild("up").GetComponent<SpriteRenderer>().sprite = t.AllNumberts[t.currentNumber - 1];
			}
			else if(t.currentNumber - 1 < 0)
			{
				transform.FindChild("down").GetComponent<SpriteRenderer>().sprite = t.AllNumberts[t.currentNumber + 1];
				transform.FindChild("up").GetComponent<SpriteRenderer>().sprite = t.AllNumberts[9];
			}
			else
			{
				transform.FindChild("down").GetComponent<SpriteRenderer>().sprite = t.AllNumberts[t.currentNumber + 1];
				transform.FindChild("up").GetComponent<SpriteRenderer>().sprite = t.AllNumberts[t.currentNumber - 1];
			}
		}
	}

	void OnMouseEnter()
	{
		// Entering sets a white _TintColor on the particle shader, and leaving restores
		// Sprites/Default.
		GetComponent<SpriteRenderer>().material.shader = Shader.Find("Particles/Alpha Blended");
		GetComponent<SpriteRenderer>().material.SetColor("_TintColor",new Color(1,1,1,1));
	}

	void OnMouseExit()
	{
		GetComponent<SpriteRenderer>().material.shader = Shader.Find("Sprites/Default"); 
		GetComponent<SpriteRenderer>().material.SetColor("_Color",new Color(1,1,1,1)); 
	}
}
