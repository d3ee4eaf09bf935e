/*
 * Opens and closes a pop-up panel, IE, with an animated zoom and fade. A click on this object
 * starts KP_Open, plays IE's sound and records NamePage with the current state name in the diary.
 * KP_Open grows IE from this object's position toward (0, 0, -5), and at full size it hooks
 * KP_Close onto IE's CloseIE.pick, so the next click on IE closes it. KP_Close shrinks IE back
 * toward the remembered oldPosition, moves it off-screen and fires the Action event once.
 */
using UnityEngine;
using System.Collections;

public class CloseIE : MonoBehaviour
{
	/// <summary>
	/// Runs on the next mouse press and is then cleared, so each handler added to it answers one
	/// click only; a press while it is null does nothing.
	/// </summary>
	public WindowPickItem.CloseMove pick;
	private void OnMouseDown()
	{
		if (pick != null)
		{
			pick();
			pick = null;
		}
	}
}

public class InfoScreen : MonoBehaviour
{
	public GameObject IE;
	public enum State
	{
		State_1,
		State_2

	}
	public State NameState;
	public string NamePage;
	public string ID_text;
	private Vector3 oldPosition;
    public event WindowPickItem.CloseMove Action;
	private void Start()
	{
		// Text is replaced only when an ID is set, and the literal backslash-n pairs in the
		// looked-up string become real line breaks.
		if (ID_text != string.Empty)
		{
			IE.GetComponentInChildren<TextMesh>().text = CoreGame.WRX.GetStringByID(ID_text).Replace("\\n", "\n");
		}
	}
	private void Update()
	{

	}
	public void OnMouseDown()
	{
		StartCoroutine("KP_Open");
		IE.GetComponent<AudioSource>().Play();
		BaseDiary.BD.SaveDiary(NamePage, NameState.ToString());
	}
	IEnumerator KP_Open()
	{
		SpriteRenderer[] SR = IE.GetComponentsInChildren<SpriteRenderer>();
		TextMesh Tm = IE.GetComponentInChildren<TextMesh>();
		foreach (SpriteRenderer sr in SR)
		{
			sr.color = new Color(0, 0, 0, 0);
		}
		IE.transform.localScale = new Vector3(0.2f, 0.2f, 1);
		IE.transform.position = transform.position;
		oldPosition = transform.position;
		Vector3 To = new Vector3(0, 0, -5);
		float pos = Vector3.Distance(IE.transform.position, To);
		float i = 0;
		// Scale grows by 2.4 per second, so from 0.2 it reaches 1 in about a third of a second;
		// MoveTowards at three times the starting distance per second arrives at about the same
		// time. The last step clamps the scale to exactly 1 so the loop ends.
		while (IE.transform.localScale.x < 1)
		{
			IE.transform.position = Vector3.MoveTowards(IE.transform.position, To, pos * Time.deltaTime * 3);
			if (IE.transform.localScale.x + 0.8f * Time.deltaTime * 3 < 1)
			{
				IE.transform.localScale = IE.transform.localScale + new Vector3(0.8f * Time.deltaTime * 3, 0.8f * Time.deltaTime * 3, 0);
			}
			else
			{
				IE.transform.localScale = new Vector3(1, 1, 1);
			}
			i = i + Time.deltaTime * 3;
			foreach (SpriteRenderer sr in SR)
			{
				sr.color = new Color(i, i, i, i);
			}
			if (Tm != null)
			{
				Tm.color = new Color(0, 0, 0, i);
			}
			yield return null;
		}
		foreach (SpriteRenderer sr in SR)
		{
			sr.color = new Color(1, 1, 1, 1);
		}

		// The close handler is attached only after the opening ends, so a click on IE while it is
		// still growing does nothing.
		IE.GetComponent<CloseIE>().pick += delegate
				{
					StartCoroutine("KP_Close");
				};
	}
	IEnumerator KP_Close()
	{
		SpriteRenderer[] SR = IE.GetComponentsInChildren<SpriteRenderer>();
		TextMesh Tm = IE.GetComponentInChildren<TextMesh>();
		foreach (SpriteRenderer sr in SR)
		{
			sr.color = new Color(1, 1, 1, 1);
		}

		Vector3 To = oldPosition;
		float pos = Vector3.Distance(IE.transform.position, oldPosition);
		float i = 1;
		// Shrinks at the same rate as the opening and stops once the scale reaches 0.2 or less,
		// with no clamping.
		while (IE.transform.localScale.x > 0.2f)
		{
			IE.transform.position = Vector3.MoveTowards(IE.transform.position, To, pos * Time.deltaTime * 3);
			IE.transform.localScale = IE.transform.localScale - new Vector3(0.8f * Time.deltaTime * 3, 0.8f * Time.deltaTime * 3, 0);
			i = i - Time.deltaTime * 3;
			foreach (SpriteRenderer sr in SR)
			{
				sr.color = new Color(i, i, i, i);
			}
			if (Tm != null)
			{
				Tm.color = new Color(0, 0, 0, i);
			}
			yield return null;
		}
		IE.transform.position = new Vector3(30, 30, 0);
        if(Action!=null)
            {
                // Action is cleared after it fires, so each subscriber hears about one close only.
                Action();
                Action=null;
            }
		foreach (SpriteRenderer sr in SR)
		{
			sr.color = new Color(1, 1, 1, 1);
		}
	}
}
