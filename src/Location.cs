using UnityEngine;
using System.Collections;

/// <summary>
/// One pin of the global map, a child of GlobalMap next to HintMap, a Collider2D and a
/// SpriteRenderer. nameLevel is the scene it leads to and the element name under Map in the save.
/// </summary>
public class Location : MonoBehaviour
{
	/// <summary>
	/// off and TurnOFF are one state: not on the map yet. The *Activ* states mean a hint points
	/// there. Only open* and curLoc* locations can be travelled to; Hide* marks the location the
	/// player is trapped in.
	/// </summary>
	public enum StateLocation
	{
		TurnOFF = 0,
		off = TurnOFF,
		close,
		closeActive,
		openNoActivate,
		openDiactivate,
		openActivate,
		curLocActiv,
		curLocDiactiv,
		HideActiv,
		HideDiactiv
	}

	public string nameLevel;
	public StateLocation curState;

	/// <summary>
	/// Every change is written to the profile save (Map/nameLevel), so LoadMap restores it; before
	/// a profile is loaded there is no save to write to.
	/// </summary>
	public StateLocation CurState
	{
		get { return curState; }
		set
		{
			curState = value;
			if (CoreGame.SaveProfile.reader.DocumentElement != null)
				CoreGame.SaveProfile.SaveMap(nameLevel, value.ToString());
			Refresh();
		}
	}

	/// <summary>
	/// Open locations and those marked as the player's own can be travelled to.
	/// </summary>
	bool Reachable
	{
		get
		{
			return curState == StateLocation.openNoActivate || curState == StateLocation.openDiactivate
				|| curState == StateLocation.openActivate || curState == StateLocation.curLocActiv
				|| curState == StateLocation.curLocDiactiv;
		}
	}

	bool Active
	{
		get
		{
			return curState == StateLocation.closeActive || curState == StateLocation.openActivate
				|| curState == StateLocation.curLocActiv || curState == StateLocation.HideActiv;
		}
	}

	void Awake()
	{
		if (string.IsNullOrEmpty(nameLevel))
			nameLevel = name;
	}

	void Start()
	{
		Refresh();
	}

	/// <summary>
	/// Redraws the pin: hidden until the location is on the map, grey while locked or hidden,
	/// tinted while a hint points there (never in Expert mode). Only reachable pins take clicks.
	/// </summary>
	public void Refresh()
	{
		SpriteRenderer sr = GetComponent<SpriteRenderer>();
		if (sr != null)
		{
			sr.enabled = curState != StateLocation.TurnOFF;
			Color c = Color.white;
			if (!Reachable)
				c = new Color(0.5f, 0.5f, 0.5f);
			else if (Active && GlobalConstant.mode != GlobalConstant.Mode.Expert)
				c = new Color(1f, 0.85f, 0.4f);
			// Alpha belongs to the map's fade and is kept.
			sr.color = new Color(c.r, c.g, c.b, sr.color.a);
		}
		Collider2D col = GetComponent<Collider2D>();
		if (col != null)
			col.enabled = Reachable;
	}

	/// <summary>
	/// Travels to this location when the map is fully open and this is not where the player is.
	/// Does nothing in minigames and hidden-object scenes, whose own exits must be used.
	/// </summary>
	void OnMouseDown()
	{
		if (GlobalMap.GM.Open && !GlobalMap.GM.Opened && Reachable && GlobalMap.GM.CurrentLocation != this)
			if (FindObjectOfType<LoadGame>() == null && FindObjectOfType<GUIHog>() == null)
				GlobalMap.GM.StartCoroutine(GlobalMap.GM.Travel(this));
	}
}
