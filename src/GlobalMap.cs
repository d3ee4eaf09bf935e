using UnityEngine;
using System.Collections;

/// <summary>
/// The global map. It lives from the first scene on (the mode setter already needs GM there) and
/// holds one Location child per location scene. Closed, it is parked off-screen rather than
/// deactivated, so its pins stay findable.
/// </summary>
public class GlobalMap : MonoBehaviour
{
	public static GlobalMap GM;

	/// <summary>
	/// Open: fully shown. Opened: opening or closing is running.
	/// </summary>
	public bool Open, Opened;
	/// <summary>
	/// Where the player is. Setting it does not change any location's state.
	/// </summary>
	public Location CurrentLocation;

	public Vector3 ShowPosition = new Vector3(0f, 0.5f, -7.3f);
	public Vector3 HidePosition = new Vector3(-30f, 30f, -9.3f);

	bool travelling;

	void Awake()
	{
		// A second map, e.g. from a reloaded first scene, gives way to the one already kept.
		if (GM != null && GM != this)
		{
			Destroy(gameObject);
			return;
		}
		GM = this;
		if (transform.parent == null)
			DontDestroyOnLoad(gameObject);

		Open = false;
		Opened = false;
		transform.position = HidePosition;
	}

	/// <summary>
	/// The location for a scene name, or null when the scene is no location (menu, minigames,
	/// hidden-object scenes).
	/// </summary>
	public Location GetLocations(string sceneName)
	{
		foreach (Location l in GetComponentsInChildren<Location>(true))
			if (l.nameLevel == sceneName)
				return l;
		return null;
	}

	/// <summary>
	/// Makes the map button (OpenMap, on GUI_compas) shown and clickable once the map is taken.
	/// </summary>
	public void SetActive(bool state)
	{
		OpenMap om = FindObjectOfType<OpenMap>();
		if (om == null)
			return;
		if (om.GetComponent<Collider2D>() != null)
			om.GetComponent<Collider2D>().enabled = state;
		if (om.GetComponent<SpriteRenderer>() != null)
			om.GetComponent<SpriteRenderer>().enabled = state;
	}

	/// <summary>
	/// Redraws the pins for the difficulty (no hint marks in Expert). States are left alone, since
	/// this runs both before and after LoadMap.
	/// </summary>
	public void LoadModeMap()
	{
		foreach (Location l in GetComponentsInChildren<Location>(true))
			l.Refresh();
	}

	/// <summary>
	/// The player is trapped in this location: the map cannot be opened until ShowLocation. A
	/// pending hint mark is kept.
	/// </summary>
	public void HideLocation(string sceneName)
	{
		Location l = GetLocations(sceneName);
		if (l == null)
			return;
		if (l.CurState == Location.StateLocation.closeActive || l.CurState == Location.StateLocation.openActivate
			|| l.CurState == Location.StateLocation.curLocActiv || l.CurState == Location.StateLocation.HideActiv)
			l.CurState = Location.StateLocation.HideActiv;
		else
			l.CurState = Location.StateLocation.HideDiactiv;
	}

	/// <summary>
	/// Frees the hidden location(s): the current one becomes curLoc*, any other open*, keeping the
	/// hint mark.
	/// </summary>
	public void ShowLocation()
	{
		foreach (Location l in GetComponentsInChildren<Location>(true))
		{
			if (l.CurState == Location.StateLocation.HideActiv)
				l.CurState = l == CurrentLocation ? Location.StateLocation.curLocActiv : Location.StateLocation.openActivate;
			else if (l.CurState == Location.StateLocation.HideDiactiv)
				l.CurState = l == CurrentLocation ? Location.StateLocation.curLocDiactiv : Location.StateLocation.openDiactivate;
		}
	}

	/// <summary>
	/// Fades the map's shown sprites in (or out) and the backdrop "BlackPanel" up to 0.6 (or down
	/// to clear), at speed per second, like the journal.
	/// </summary>
	public IEnumerator Fade(bool show, float speed)
	{
		var SR = new System.Collections.Generic.List<SpriteRenderer>();
		foreach (SpriteRenderer sp in GetComponentsInChildren<SpriteRenderer>())
			if (sp.enabled)
				SR.Add(sp);

		SpriteRenderer back = null;
		if (GameObject.Find("BlackPanel") != null)
		{
			back = GameObject.Find("BlackPanel").GetComponent<SpriteRenderer>();
			if (show)
				back.enabled = true;
		}
		float backFrom = back != null ? back.color.a : 0f;

		float i = 0;
		while (i < 1)
		{
			i = Mathf.Min(1f, i + speed * Time.deltaTime);
			foreach (SpriteRenderer col in SR)
				col.color = new Color(col.color.r, col.color.g, col.color.b, show ? i : 1 - i);
			if (back != null)
				back.color = new Color(back.color.r, back.color.g, back.color.b, Mathf.Lerp(backFrom, show ? 0.6f : 0f, i));
			yield return null;
		}
	}

	/// <summary>
	/// Travel from a map click: waits one frame so HintMap on the clicked pin still sees the
	/// location being left, closes an open close-up, closes the map and loads the level.
	/// </summary>
	public IEnumerator Travel(Location target)
	{
		if (travelling)
			yield break;
		travelling = true;
		yield return null;

		// A close started meanwhile (e.g. the diary replaying its click) cancels the trip.
		if (!Open || Opened)
		{
			travelling = false;
			yield break;
		}

		if (GlobalConstant.currentOpenedKP != null && KP_action.currKP != null)
			KP_action.currKP.KP_nowClose(GlobalConstant.currentOpenedKP);

		CurrentLocation = target;
		CloseMap.CloseEventClear += delegate
		{
			travelling = false;
			if (CursorChange.Cursor != null)
				CursorChange.Cursor.SC = CursorChange.StateCursor.Default;
			Application.LoadLevel(target.nameLevel);
		};
		FindObjectOfType<CloseMap>().CloseM();
	}
}
