/*
 * A key that can be carried to a lock. A click while no key is held stores it in the static GK,
 * hides it and its second part, switches the custom cursor off, enables the "blockBrush" collider
 * and starts a coroutine. The coroutine shows the shared "MainKey" object with this key's sprite
 * and moves it after the mouse. A right click during the drag calls OffKeys to put everything
 * back, while GameLock reads GK and NumberLock to test the key.
 */
using UnityEngine;
using System.Collections;

public class GameKey : MonoBehaviour {

	public int NumberLock = 0;
	public SpriteRenderer PartTwoKey;

	public static bool Move = false;
	public static GameKey GK = null;

	public Sprite Keys;

	void OnMouseDown()
	{
		if(GK == null)
		{
			GK = this;
			Game_13_Camera.GC.audioComponent.clip = Game_13_Camera.GC.soundClick;
			Game_13_Camera.GC.audioComponent.Play();
			GetComponent<SpriteRenderer>().enabled = false;
			PartTwoKey.enabled = false;
			CursorChange.Cursor.Off = true;
			GameObject.Find("blockBrush").collider2D.enabled = true;
			// The hover highlight is cleared here because OnMouseEnter no longer refreshes it once
			// a key is held.
			GetComponent<SpriteRenderer>().material.shader = Shader.Find("Sprites/Default");
			GetComponent<SpriteRenderer>().material.SetColor("_Color",new Color(1,1,1,1));
			StartCoroutine("MovePart");
			
		}
	}

	void Update()
	{
		// Move must also be true, so a right click after GameLock has stopped the drag does
		// nothing.
		if(Input.GetMouseButtonDown(1) && GK != null && Move)
		{
			OffKeys();
		}
	}

	public void OffKeys()
	{
		Move = false;
		GK.GetComponent<SpriteRenderer>().enabled = true;
		GK.PartTwoKey.GetComponent<SpriteRenderer>().enabled = true;
		
		CursorChange.Cursor.Off = false;
		GameObject.Find("blockBrush").collider2D.enabled = false;
		// GK is cleared last, after the statements above have used it to reach the held key.
		GK = null;
	}

	IEnumerator MovePart()
	{
		Move = true;
		GameObject go = GameObject.Find("MainKey");
		go.GetComponent<SpriteRenderer>().sprite = Keys;
		go.GetComponent<SpriteRenderer>().enabled = true;
		float z = go.transform.position.z;
		while(Move)
		{
			Vector2 mp = Camera.main.ScreenToWorldPoint(Input.mousePosition);

			// The same clamp as the brush: below y = -3 within x from -3 to 3 the height stays at
			// -3.
			if(mp.y < -3f && mp.x > -3f && mp.x < 3f)
			{
				go.transform.position = new Vector3(mp.x,-3,-9.7f);
			}
			else
			{
				go.transform.position = new Vector3(mp.x,mp.y,-9.7f);
			}
			yield return null;
		}
		// When dragging ends, MainKey is parked at (30, 30) with its original z.
		go.transform.position = new Vector3(30,30,z);
	}

	void OnMouseEnter()
	{
		// The highlight shows only while no key is being carried.
		if(Move == false && GK == null)
		{
			GetComponent<SpriteRenderer>().material.shader = Shader.Find("Particles/Alpha Blended");
			GetComponent<SpriteRenderer>().material.SetColor("_TintColor",new Color(0.8f,0.8f,0.8f,1));
		}
	}

	void OnMouseExit()
	{
		GetComponent<SpriteRenderer>().material.shader = Shader.Find("Sprites/Default");
		GetComponent<SpriteRenderer>().material.SetColor("_Color",new Color(1,1,1,1));
	}
}
