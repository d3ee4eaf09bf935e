/*
 * Six flags are set to true by the Apply_dragon, Apply_figure, Apply_moon, Apply_shield, Apply_sun
 * and Apply_sword scripts. Once all six are true, Update runs a one-time sequence. It closes the
 * currently opened KP, blocks input with FullBlock, switches colliders and sprites, starts the
 * stoika and recowery animations, and saves each change through CoreGame.SaveProfile. Z1 is
 * subscribed to AnimatorEdit.OnClicked during that sequence. It lifts the block, swaps the
 * a06_rapcold sprite for a06_rapchilly, and unsubscribes itself.
 */
using UnityEngine;

public class Altar_check : MonoBehaviour {
	/// <summary>
	/// All six backing fields start false and only change through the public properties below.
	/// </summary>
	bool dragon;
	bool figure;
	bool moon;
	bool shield;
	bool sun;
	bool sword;
	
	public bool _dragon
	{
		get
		{
			return this.dragon;
		}
		set
		{
			this.dragon = value;
		}
	}

	public bool _figure
	{
		get
		{
			return this.figure;
		}
		set
		{
			this.figure = value;
		}
	}

	public bool _moon
	{
		get
		{
			return this.moon;
		}
		set
		{
			this.moon = value;
		}
	}

	public bool _shield
	{
		get
		{
			return this.shield;
		}
		set
		{
			this.shield = value;
		}
	}

	public bool _sun
	{
		get
		{
			return this.sun;
		}
		set
		{
			this.sun = value;
		}
	}

	public bool _sword
	{
		get
		{
			return this.sword;
		}
		set
		{
			this.sword = value;
		}
	}


	/// <summary>
	/// Cleared as the first step inside the block, so the sequence runs at most once for this
	/// instance even though Update polls every frame.
	/// </summary>
	bool _checkCond = true;
	void Update(){
		bool checker=true;
		// The non-short-circuit & evaluates all seven comparisons. The block is entered only when
		// the six flags and _checkCond are all true.
		if (_dragon==checker & _figure==checker & _moon==checker & _shield==checker & _sun==checker & _sword==checker & _checkCond==checker)
		{_checkCond=false;
		StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP,true));
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("zone_KP_altar").GetComponent<Collider2D>().enabled = false;
		CoreGame.SaveProfile.SaveXML("zone_KP_altar", Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("zKP_altar",Application.loadedLevelName);
		GameObject.Find("zona_rap5").GetComponent<HintInScene>().SetActive(true,true);
		GameObject.Find("zona_rap5").GetComponent<Collider2D>().enabled = true;
		CoreGame.SaveProfile.SaveXML("zona_rap5", "Collider",Application.loadedLevelName);
		AnimatorEdit.StartAnimation (GameObject.Find("stoika").transform, "parpucel_merznit");
		// Subscribing before FinishAnimation starts lets Z1 receive the OnClicked that follows the
		// animation.
		AnimatorEdit.OnClicked+=Z1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("recowery").transform, "razmorozka"));
		CoreGame.SaveProfile.SaveAnimationState("stoika", "parpucel_merznit", Application.loadedLevelName);
		CoreGame.SaveProfile.SaveAnimationState("recowery", "recovery_normal", Application.loadedLevelName);
		GameObject.Find("zona_rap5").GetComponent<HintInScene>().SetActive(true,true);
		GameObject.Find("lodon_empty").GetComponent<SpriteRenderer>().enabled = false;
		CoreGame.SaveProfile.SaveXML("lodon_empty","SpriteOff", Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("a06_rapchilly","SpriteOn",Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("a06_rapcold",Application.loadedLevelName);}	
}
void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		// Removing the handler here keeps Z1 from running again on later clicks.
		AnimatorEdit.OnClicked-=Z1;	
		GameObject.Find("a06_rapcold").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("a06_rapchilly").GetComponent<SpriteRenderer>().enabled = true;
	}

}
