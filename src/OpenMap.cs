using UnityEngine;
using System.Collections;

/// <summary>
/// The map button (GUI_compas). Opens the global map once it has been taken, with an empty hand,
/// while the journal is closed and the player is not trapped in a hidden location.
/// </summary>
public class OpenMap : MonoBehaviour
{
	public static WindowPickItem.CloseMove OpenEvent;

	void Start()
	{
		// The button follows the map flag in every scene it is part of.
		if (GetComponent<Collider2D>() != null)
			GetComponent<Collider2D>().enabled = GlobalConstant._mapYep;
		if (GetComponent<SpriteRenderer>() != null)
			GetComponent<SpriteRenderer>().enabled = GlobalConstant._mapYep;
	}

	/// <summary>
	/// Also called by FindHint, so the flag is checked here and not only through the collider.
	/// </summary>
	public void OnMouseDown()
	{
		GlobalMap gm = GlobalMap.GM;
		if (GlobalConstant._mapYep && CoreGame.player.itemInHand == string.Empty)
			if (!gm.Open && !gm.Opened && !DiaryBusy() && !Trapped())
			{
				// Opened marks the animation as running until ShowMap sets Open.
				gm.Opened = true;
				// Shown at once: FindHint looks for the pins right after this call.
				gm.transform.position = gm.ShowPosition;

				if (GUI_Panel.gp != null && GUI_Panel.gp.enabled)
				{
					gm.StartCoroutine(GUI_Panel.gp.MoveDown());
					GUI_Panel.gp.enabled = false;
					GUI_Panel.gp.Enabled = false;
				}

				if (OpenEvent != null)
					OpenEvent();
				// Run on the map, which outlives this button's scene.
				gm.StartCoroutine(ShowMap());
			}
	}

	bool DiaryBusy()
	{
		return BaseDiary.BD != null && (BaseDiary.BD.open || BaseDiary.BD.Opened);
	}

	bool Trapped()
	{
		Location cur = GlobalMap.GM.CurrentLocation;
		return cur != null && (cur.CurState == Location.StateLocation.HideActiv || cur.CurState == Location.StateLocation.HideDiactiv);
	}

	/// <summary>
	/// Fades the map in at 4 per second (about 0.25 s), then marks it open.
	/// </summary>
	IEnumerator ShowMap()
	{
		GlobalMap gm = GlobalMap.GM;
		yield return gm.StartCoroutine(gm.Fade(true, 4f));

		gm.Opened = false;
		gm.Open = true;
	}
}
