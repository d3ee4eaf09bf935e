/*
 * Hover handling for zone_KP_shkaf. Entering plays a sound and hovering shows a10_powerhouse_dver.
 * Leaving hides it with a sound unless click is set.
 */
using UnityEngine;

public class Shkaf_over_10 : MonoBehaviour {
	
	/// <summary>
	/// Set by a click; Events_10 clears it one frame after the KP closes.
	/// </summary>
	public bool click;

	void OnMouseEnter() {
		GameObject.Find("zone_KP_shkaf").GetComponent<AudioSource>().Play();
	}
	void OnMouseOver() {
		GameObject.Find("a10_powerhouse_dver").GetComponent<SpriteRenderer>().enabled = true;
	}
	void OnMouseExit() {
		if (!click) {
			GameObject.Find("a10_powerhouse_dver").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("a10_powerhouse_dver").GetComponent<AudioSource>().Play();
		}
	}
	void OnMouseDown() {
		GameObject.Find("a10_powerhouse_dver").GetComponent<SpriteRenderer>().enabled = true;
		click = true;
	}
}
