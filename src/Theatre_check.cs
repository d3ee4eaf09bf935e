/*
 * Holds five flags set by Belt_place, Kepi_place, Lupa07_place, Plash_place and Tapki_place, and
 * polls them every frame in Update. When all five are true, it runs the theatre finale once. The
 * finale records the new state, reveals i07_redpaint and i07_linza, plays the curtain and mover
 * animations, hides the theatre caption and shows the panel.
 */
using UnityEngine;
using static WriteAndReadXML;
using static CoreGame;

public class Theatre_check : MonoBehaviour {

	bool lupa;
	bool tapki;
	bool belt;
	bool kepi;
	bool plash;
	bool _checkCond = true;

	public bool _lupa 
	{
		get 
		{
			return lupa;
		}
		set 
		{
			lupa=value;
		}
	}
	public bool _tapki 
	{
		get 
		{
			return tapki;
		}
		set 
		{
			tapki=value;
		}
	}
	public bool _belt 
	{
		get 
		{
			return belt;
		}
		set 
		{
			belt=value;
		}
	}
	public bool _kepi 
	{
		get 
		{
			return kepi;
		}
		set 
		{
			kepi=value;
		}
	}
	public bool _plash 
	{
		get 
		{
			return plash;
		}
		set 
		{
			plash=value;
		}
	}

	void Update()
	{
		bool T = true;
		// _checkCond is cleared first, so this block runs once per component instance; comparing
		// with T is the same as testing each flag directly.
		if (_lupa == T && _tapki == T && _belt == T && _kepi == T && _plash == T && _checkCond == T)
		{
			_checkCond = false;
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
			// StartGame is recorded as ColliderOn, the reverse of the ColliderOff that
			// Sherlock_theatre records.
			SaveProfile.SaveXML("StartGame",Parametrs.ColliderOn,Application.loadedLevelName);
			SaveProfile.SaveXML("Ap_07_theatre",Application.loadedLevelName);
			SaveProfile.SaveXML("i07_linza","Collider",Application.loadedLevelName);
			SaveProfile.SaveXML("i07_redpaint","Collider",Application.loadedLevelName);
			SaveProfile.SaveAnimationState("sherlok_mover","open_stors",Application.loadedLevelName);
			SaveProfile.SaveAnimationState("shtora","stete_open",Application.loadedLevelName);
			GameObject.Find("i07_redpaint").GetComponent<HintInScene>().SetActive(true,true);
			GameObject.Find("i07_linza").GetComponent<HintInScene>().SetActive(true,true);
			AnimatorEdit.OnClicked+=Z1;
			StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("sherlok_mover").transform,"sherlok_move"));
			AnimatorEdit.StartAnimation(GameObject.Find("shtora").transform,"open_storas");
			GameTheatre.GT.activeTheatre = false;
			GUI_Panel.gp.ShowPanel();
		}
	}

	/// <summary>
	/// On the next AnimatorEdit.OnClicked, releases FullBlock, unsubscribes itself and makes the
	/// two revealed items clickable.
	/// </summary>
	void Z1 ()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
		AnimatorEdit.OnClicked-=Z1;
		GameObject.Find("i07_linza").GetComponent<Collider2D>().enabled=true;
		GameObject.Find("i07_redpaint").GetComponent<Collider2D>().enabled=true;
	}
}
