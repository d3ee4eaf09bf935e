/*
 * A lock that tests the key held in GameKey.GK. A click while a key is held stops the drag and
 * sends MainKey along an iTween path: the OK path when the key's NumberLock equals NumberKey,
 * otherwise the NO path. After a wrong key, BBB shows the key back in its place and clears GK.
 * After the right key, AAA shows the open key, then WaitSec swaps in the opened lock and completes
 * the game once every lock has opened.
 */
using UnityEngine;
using System.Collections;

public class GameLock : MonoBehaviour {
	
	public GameObject MainKey;
	public GameObject OpenKey;
	public GameObject OpenLock;

	public iTweenPath OK;
	public iTweenPath NO;

	public int NumberKey = 0;

	void OnMouseDown()
	{
		if(GameKey.GK != null)
		{
			MainKey.GetComponent<SpriteRenderer>().enabled = true;
			CursorChange.Cursor.Off = false;
			GameObject.Find("blockBrush").collider2D.enabled = false;

			if(GameKey.GK.NumberLock == NumberKey)
			{
				GameKey.Move = false;
				// The path takes 1 second, and oncompletetarget makes AAA run on this lock rather
				// than on MainKey.
				iTween.MoveTo(MainKey,iTween.Hash("path",OK.nodes.ToArray(),"time",1.0f,"easetype",iTween.EaseType.linear,"oncomplete","AAA","oncompletetarget",gameObject));
				Game_13_Camera.GC.audioComponent.clip = Game_13_Camera.GC.soundMove;
				Game_13_Camera.GC.audioComponent.Play();
			}
			else
			{
				GameKey.Move = false;
				iTween.MoveTo(MainKey,iTween.Hash("path",NO.nodes.ToArray(),"time",1.0f,"easetype",iTween.EaseType.linear,"oncomplete","BBB","oncompletetarget",gameObject));
				Game_13_Camera.GC.audioComponent.clip = Game_13_Camera.GC.soundMove;
				Game_13_Camera.GC.audioComponent.Play();
			}
		}
	}

	void BBB()
	{
		MainKey.GetComponent<SpriteRenderer>().enabled = false;
		GameKey.GK.GetComponent<SpriteRenderer>().enabled = true;
		GameKey.GK.PartTwoKey.GetComponent<SpriteRenderer>().enabled = true;
		Game_13_Camera.GC.audioComponent.clip = Game_13_Camera.GC.soundClose;
		Game_13_Camera.GC.audioComponent.Play();
		GameKey.GK = null;
	}

	void AAA()
	{
		MainKey.GetComponent<SpriteRenderer>().enabled = false;
		// Disabling the key's collider means it can't be picked up again.
		GameKey.GK.GetComponent<Collider2D>().enabled = false;
		OpenKey.SetActive(true);
		Game_13_Camera.GC.audioComponent.clip = Game_13_Camera.GC.soundOpen;
		Game_13_Camera.GC.audioComponent.Play();
		StartCoroutine("WaitSec");
	}

	IEnumerator WaitSec()
	{
		yield return new WaitForSeconds(0.7f);
		// GK is cleared only after the 0.7 s wait, so no key can be picked up during the opening.
		GameKey.GK = null;
		OpenKey.SetActive(false);
		GetComponent<SpriteRenderer>().enabled = false;
		GetComponent<Collider2D>().enabled = false;
		OpenLock.SetActive(true);
		bool b = true;
		// One lock found with an inactive OpenLock is enough to stop completion.
		foreach(GameLock gl in FindObjectsOfType(typeof(GameLock)))
		{
			if(!gl.OpenLock.activeSelf)
			{
				b = false;
				break;
			}
				
		}
		if(b)
		{
			Game_13_Camera.GC.CompliteGame();
		}
	}
}
