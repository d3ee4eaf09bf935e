using UnityEngine;
using System.Collections;

/// <summary>
/// Close button of the global map (a child of the map). Fades the map out, parks it off-screen and
/// then raises the close events.
/// </summary>
public class CloseMap : MonoBehaviour
{
	/// <summary>
	/// Called on every close; CloseEventClear is one-shot and reset to null before it runs.
	/// </summary>
	public static WindowPickItem.CloseMove CloseEvent;
	public static WindowPickItem.CloseMove CloseEventClear;

	void OnMouseDown()
	{
		CloseM();
	}

	/// <summary>
	/// Only a fully open map is closed; clicks while it opens or closes are ignored.
	/// </summary>
	public void CloseM()
	{
		if (GlobalMap.GM.Open && !GlobalMap.GM.Opened)
		{
			GlobalMap.GM.Opened = true;
			// Run on the map, which outlives a level load started from CloseEventClear.
			GlobalMap.GM.StartCoroutine(HideMap());
		}
	}

	/// <summary>
	/// Fades the map and the backdrop out at 2 per second (about 0.5 s).
	/// </summary>
	IEnumerator HideMap()
	{
		GlobalMap gm = GlobalMap.GM;
		yield return gm.StartCoroutine(gm.Fade(false, 2f));

		// Moved out of view instead of deactivated, so FindObjectsOfType still finds the pins.
		gm.transform.position = gm.HidePosition;
		// Cleared before the events, so a replayed click (OpenDiary) sees the map closed.
		gm.Open = false;
		gm.Opened = false;

		// Restores the bottom panel only if opening had hidden it.
		if (GUI_Panel.gp != null && !GUI_Panel.gp.Enabled)
		{
			GUI_Panel.gp.enabled = true;
			GUI_Panel.gp.Enabled = true;
		}

		if (CloseEvent != null)
			CloseEvent();

		if (CloseEventClear != null)
		{
			// Taken and cleared first, so a handler queued for this close never runs twice.
			WindowPickItem.CloseMove once = CloseEventClear;
			CloseEventClear = null;
			once();
		}
	}
}
