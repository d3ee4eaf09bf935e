/*
 * A plus or minus button turns the dial one step forward or back through MainCircle. Clicks are
 * ignored while MainCircle.move marks a turn in progress, and hover is passed on to the dial's
 * highlight.
 */
using UnityEngine;

public class BtnMinusOrPlus : MonoBehaviour {

	public bool Plus = false;
	public GameObject Circle;

	void OnMouseDown()
	{
		MainCircle Circl = Circle.GetComponent<MainCircle>();
		if(Plus && !MainCircle.move)
		{
			Circl.MovePlus();
		}

		if(!Plus && !MainCircle.move)
		{
			Circl.MoveMinus();
		}
	}

	void OnMouseEnter()
	{
		Circle.GetComponent<MainCircle>().Enter();
	}

	void OnMouseExit()
	{
		Circle.GetComponent<MainCircle>().Exit();
	}
}
