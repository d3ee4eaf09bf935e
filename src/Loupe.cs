/*
 * Drives a magnifier: a click on the loupe button puts the lupa texture under the cursor, and on
 * each Update while it is held the cursor's distance to the object tagged HiddenObject is
 * measured. The tint shifts from blue toward red as the cursor gets closer, and crossing the 0.15
 * range plays the HiddenEffect activate or deactivate clip. A left click within range fires
 * FindItem once, saves the object, retags it HINT and sends the loupe home through MoveLP. Losing
 * focus, a right click, or a left click out of range also sends it home.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class Loupe : MonoBehaviour
{
	public string _LupeNotFound;
	public string _LupeNotFound_ID;
	public GameObject _lupaTexture;
	public float dist;
	public Vector2 _hidObj = Vector2.zero;
	public Vector2 _mouPos;
	private GameObject hidenObject;
	public static Loupe loupe;
	public event AnimatorEdit.Click FindItem;
	void Start()
	{
		loupe = this;
		_LupeNotFound = CoreGame.WRX.GetStringByID(_LupeNotFound_ID);
	}

	void Update()
	{
		// Losing focus or a right click puts the loupe away; if a target was being tracked, its
		// effect is switched off and this object's hint is shown.
		if (((CoreGame.FocusState == false) && (GlobalConstant._lupeInHand == true)) || ((Input.GetMouseButtonDown(1) == true) && (GlobalConstant._lupeInHand == true)))
		{
			StartCoroutine("MoveLP");
			if (hidenObject != null)
			{
				StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.FindWithTag("HiddenEffect").transform, "lupa_effect_deactivate"));
				GetComponent<HintInScene>().SetActive(true, true);
			}
		}
		else if ((dist > 0.15f) && (Input.GetMouseButtonDown(0) == true) && (GlobalConstant._lupeInHand == true))
		{
			// dist here is still last frame's value; when it is inside the range, the click falls
			// through to _DistToTarg further down this Update and counts as a hit.
			StartCoroutine("MoveLP");
			if (hidenObject != null)
			{
				StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.FindWithTag("HiddenEffect").transform, "lupa_effect_deactivate"));
			}
			Camera.main.GetComponent<Message_script>()._messageContent = _LupeNotFound;
		}
		if (GlobalConstant._lupeInHand == true)
		{
			_DistToTarg();
			Vector3 am = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			_lupaTexture.transform.position = new Vector3(am.x, am.y, -9.55f);
		}
	}

	public void OnMouseDown()
	{
		if (CoreGame.WPI.item == null && Object.FindObjectOfType<PreviusSceneGame>() == null)
		{
			GameObject v = GameObject.FindWithTag("HiddenObject");
			if (v == null)
			{
				_hidObj = Vector2.zero;
			}
			if (v != null)
			{
				_hidObj = v.transform.position;
			}
			GameObject.Find("GUI_loupe").GetComponent<SpriteRenderer>().enabled = false;
			GlobalConstant._lupeInHand = true;
			CursorChange.Cursor.Off = true;
			// Starting dist at 0 keeps the miss branch in Update from firing before _DistToTarg
			// has measured anything; that method then sets it to 1000 on its first run.
			dist = 0;
			_lupaTexture.transform.localScale = new Vector3(1, 1, 1);
			GameObject.Find("BlockLupe").GetComponent<Collider2D>().enabled = true;
		}
	}

	void OnMouseEnter()
	{
		if (Object.FindObjectOfType<PreviusSceneGame>() == null)
		{
			transform.localScale = new Vector3(1.2f, 1.2f, 1);
		}
	}

	void OnMouseExit()
	{
		transform.localScale = new Vector3(1, 1, 1);
	}

	IEnumerator MoveLP()
	{
		GlobalConstant._lupeInHand = false;
		CursorChange.Cursor.Off = false;
		// Speed is the starting distance per second, so the flight home takes about one second
		// while the scale shrinks by 0.7 per second.
		float distance = Vector3.Distance(_lupaTexture.transform.position, GameObject.Find("GUI_loupe").transform.position);
		Vector3 posLoupe = GameObject.Find("GUI_loupe").transform.position;
		posLoupe.z = _lupaTexture.transform.position.z;
		while (Vector3.Distance(_lupaTexture.transform.position, posLoupe) > 0.1)
		{
			_lupaTexture.transform.position = Vector3.MoveTowards(_lupaTexture.transform.position, posLoupe, distance * Time.deltaTime);
			_lupaTexture.transform.localScale = _lupaTexture.transform.localScale - new Vector3(0.7f * Time.deltaTime, 0.7f * Time.deltaTime, 0);
			yield return null;
		}
		GlobalConstant._lupaYep = true;
		GameObject.Find("GUI_loupe").GetComponent<SpriteRenderer>().enabled = true;
		_lupaTexture.transform.position = new Vector3(0, 0, 10);
		GameObject.Find("BlockLupe").GetComponent<Collider2D>().enabled = false;
	}

	void _DistToTarg()
	{
		// On the first call only the target is found, and dist is set to 1000, which counts as out
		// of range, so no clip plays until the next frame measures.
		if (hidenObject == null)
		{
			dist = 1000;
			hidenObject = GameObject.FindWithTag("HiddenObject");
			_lupaTexture.GetComponent<SpriteRenderer>().color = new Color(0f, 0.4f, 1f, 0.5f);
		}
		else
		{
			Vector3 mp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			_mouPos = new Vector2(mp.x, mp.y);
			_hidObj = new Vector3(hidenObject.transform.position.x, hidenObject.transform.position.y);
			// A target lying exactly at the origin counts as none and leaves dist at 1000.
			if (_hidObj != Vector2.zero)
			{
				// The distance is divided by 5; for example, 0.5 world units away gives d = 0.1,
				// which is inside the 0.15 range.
				float d = Vector2.Distance(_hidObj, _mouPos) / 5;
				// Clips play only on a crossing, judged against last frame's dist: deactivate when
				// moving from inside 0.15 to outside, activate when moving from outside to inside.
				if ((d > dist) && (d > 0.15f) && (dist <= 0.15f))
				{
					StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.FindWithTag("HiddenEffect").transform, "lupa_effect_deactivate"));
				}
				if ((d < 0.15f) && (dist >= 0.15f))
				{
					StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.FindWithTag("HiddenEffect").transform, "lupa_effect_activate"));
				}
				dist = d;
				// A dist of 0 gives pure red and a dist of 1 gives pure blue, both at half
				// opacity.
				_lupaTexture.GetComponent<SpriteRenderer>().color = new Color(1 - dist, 0, 0 + dist, 0.5f);
			}
			else
			{
				dist = 1000;
			}
			if ((dist < 0.15f) && (Input.GetMouseButtonDown(0) == true))
			{
				if(FindItem!=null)
				{
					FindItem();
					FindItem=null;
				}
				GameObject.Find("GUI_loupe").GetComponent<Animator>().enabled = false;
				StartCoroutine("MoveLP");
				// These lookups by the HiddenObject tag must run before the retag below, because
				// after it the object no longer carries that tag.
				CoreGame.SaveProfile.SaveTag(GameObject.FindWithTag("HiddenObject").name, "HINT", Application.loadedLevelName);
				GameObject.FindWithTag("HiddenObject").GetComponent<HintInScene>().SetActive(true, true);
				GameObject.Find("GUI_loupe").GetComponent<HintInScene>().SetActive(false, false);
				GameObject.FindWithTag("HiddenObject").tag = "HINT";
				hidenObject = null;
				_hidObj = Vector3.zero;
			}
		}
	}
    public void ClearEvent()
    {
        FindItem=null;
    }
	/// <summary>
	/// Frees FullBlock and removes itself from OnClicked, so it runs for one click only.
	/// </summary>
	void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= Z1;
	}
}
