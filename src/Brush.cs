/*
 * Clicking the brush picks it up, but only while both paint jars' sprites are visible. Picking it
 * up makes it the static current brush, hides the custom cursor, enables the "blockBrush" collider
 * and starts a coroutine that moves the main object after the mouse. A right click, or CanselBrush
 * called from elsewhere, puts it back where it was picked up and restores the cursor. SetColor
 * fills the brush only while PartTeapot.ColorTassel is -1, shows a message when it is already
 * filled, and empties it when given -1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Brush : MonoBehaviour {

	public static bool move = false;
	public GameObject bankaBlue;
	public GameObject bankaRed;
	public GameObject mainColor;

	public AudioClip _changeColor;
	public AudioClip _paint;

	public List<Sprite> arrColors = new List<Sprite>();

	public GameObject main;

	private Vector3 oldPosition;

	public static Brush brush;

	string msg_2 = CoreGame.WRX.GetStringByID("s_color_teapot");

	public void OnMouseDown()
	{
		if(bankaBlue.GetComponent<SpriteRenderer>().enabled && bankaRed.GetComponent<SpriteRenderer>().enabled)
		{
			brush = this;
			move = true;
			// Picking up always starts with an empty brush, so the first colour click is accepted.
			SetColor(-1);
			CursorChange.Cursor.SetActive(false);
			StartCoroutine("MovePart");
			GameObject.Find("blockBrush").GetComponent<Collider2D>().enabled = true;
			msg_2 = CoreGame.WRX.GetStringByID("s_color_teapot");
		}
	}

	void Update()
	{
		if(Input.GetMouseButtonDown(1) && brush != null)
		{
			CanselBrush();
		}
	}

	IEnumerator MovePart()
	{
		oldPosition = main.transform.position;
		float z = main.transform.position.z;
		while(move)
		{
			Vector2 mp = Camera.main.ScreenToWorldPoint(Input.mousePosition);

			// In the band below y = -3 between x = -3 and 3 the height is held at -3; the mouse at
			// (1, -4) puts the object at (1, -3, -9.7).
			if(mp.y < -3f && mp.x > -3f && mp.x < 3f)
			{
				main.transform.position = new Vector3(mp.x,-3,-9.7f);
			}
			else
			{
				main.transform.position = new Vector3(mp.x,mp.y,-9.7f);
			}
			yield return null;
		}
		// Only the z set while dragging is undone here; the x and y where the loop stopped remain.
		main.transform.position = new Vector3(main.transform.position.x,main.transform.position.y,z);
	}

	public void CanselBrush()
	{
		brush = null;
		// oldPosition is the spot stored when MovePart started.
		main.transform.position = oldPosition;
		move = false;
		SetColor(-1);
		CursorChange.Cursor.SetActive(true);
		CursorChange.Cursor.SC = CursorChange.StateCursor.Default;
		GameObject.Find("blockBrush").GetComponent<Collider2D>().enabled = false;
	}

	public void SetColor(int color)
	{
		if(color == -1)
		{
			mainColor.GetComponent<SpriteRenderer>().enabled = false;
			PartTeapot.ColorTassel = color;
			return;
		}

		if(PartTeapot.ColorTassel == -1)
		{
			// Sound is played through the static brush, so this relies on OnMouseDown having set
			// it.
			brush.GetComponent<AudioSource>().clip = brush._changeColor;
			brush.GetComponent<AudioSource>().Play();
			PartTeapot.ColorTassel = color;
			mainColor.GetComponent<SpriteRenderer>().enabled = true;
			mainColor.GetComponent<SpriteRenderer>().sprite = arrColors[color];
		}
		else
		{
			// The brush already holds a colour, so the click only shows the message.
			Camera.main.GetComponent<Message_script>()._messageContent = msg_2;
		}
	}


}
