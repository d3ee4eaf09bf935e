/*
 * One of several boxes that share the "poroshki" animation object. The static Curr holds the open
 * box: a click opens this box when none is open. If another box is open, the click plays that
 * box's close animation and then opens this one through Z; a click on the open box closes it. The
 * "FullBlock" collider blocks input during animations, and Z1 releases it. The first click on each
 * box clears its State and saves it, and once three other boxes are already cleared, the Box
 * object is shown, enabled, given a hint and saved.
 */
using UnityEngine;

public class MiniGame_Box : MonoBehaviour {

	private Transform anim;
	public string OpenAnim;
	public string CloseAnim;
	private bool state = true;
	public GameObject Box;

	public static MiniGame_Box Curr;

	public bool State 
	{
		get { return state; }
		set { state = value; }
	}

	void Start()
	{
		anim = GameObject.Find("poroshki").transform;
	}

	/// <summary>
	/// Z runs when the previous box has finished closing, then swaps itself for Z1 and plays this
	/// box's open animation.
	/// </summary>
	void Z()
	{
		AnimatorEdit.OnClicked -= Z;
		AnimatorEdit.OnClicked += Z1;
		StartCoroutine(AnimatorEdit.FinishAnimation(anim,OpenAnim));
	}

	void Z1()
	{
		AnimatorEdit.OnClicked -= Z1;
		GameObject.Find("FullBlock").collider2D.enabled = false;
	}

	void Z2()
	{
		AnimatorEdit.StartAnimation(anim,CloseAnim);
		Curr = null;
	}

	void OnMouseDown()
	{
		// Z2 is subscribed on every click, so closing that zone plays the close animation and
		// clears Curr.
		GameObject.Find("zone_KP_poroshok").GetComponent<KP_action>().eventCloseKP+= Z2;

		if(Curr == null)
		{
			Curr = this;
			AnimatorEdit.OnClicked += Z1;
			GameObject.Find("FullBlock").collider2D.enabled = true;
			AnimationObject an = anim.gameObject.AddComponent<AnimationObject>();
			an.FinishAnim += Z1;
			an.PlayAnimation(OpenAnim);
		}
		else if(Curr != this)
		{
			AnimatorEdit.OnClicked += Z;
			GameObject.Find("FullBlock").collider2D.enabled = true;
			StartCoroutine(AnimatorEdit.FinishAnimation(anim,Curr.CloseAnim));
			// The paper sound plays on awake only when vol_2 is at least 0.1.
			if(MenuOptions.MO.vol_2 < 0.1f)
				GameObject.Find("papier_down_snd").GetComponent<AudioSource>().playOnAwake = false; 
			else
				GameObject.Find("papier_down_snd").GetComponent<AudioSource>().playOnAwake = true;
			Curr = this;
		}
		else
		{
			GameObject.Find("FullBlock").collider2D.enabled = true;
			AnimationObject an = anim.gameObject.AddComponent<AnimationObject>();
			an.FinishAnim += Z1;
			an.PlayAnimation(CloseAnim);
			if(MenuOptions.MO.vol_2 < 0.1f)
				GameObject.Find("papier_down_snd").GetComponent<AudioSource>().playOnAwake = false; 
			else
				GameObject.Find("papier_down_snd").GetComponent<AudioSource>().playOnAwake = true;
			Curr = null;
		}

		int i = 0;
		if(state)
		{
			foreach(MiniGame_Box MG in FindObjectsOfType(typeof(MiniGame_Box)))
			{
				if(!MG.State)
				{
					i += 1;
				}
			}

			// The count covers only other boxes, because this box's State is still true here; with
			// four boxes, the last one clicked finds three cleared.
			if(i == 3)
			{
				Box.GetComponent<SpriteRenderer>().enabled = true;
				Box.GetComponent<Collider2D>().enabled = true;
				Box.GetComponent<HintInScene>().SetActive(true,true);
				State = false;
				CoreGame.SaveProfile.SaveXML(Box.name,WriteAndReadXML.Parametrs.ColliderOn,Application.loadedLevelName);
				CoreGame.SaveProfile.SaveXML(Box.name,WriteAndReadXML.Parametrs.SpriteOn,Application.loadedLevelName);
				CoreGame.SaveProfile.SaveParam(transform.name,"MiniGame_Box","State",false,Application.loadedLevelName);
			}
			else
			{
				State = false;
				CoreGame.SaveProfile.SaveParam(transform.name,"MiniGame_Box","State",false,Application.loadedLevelName);
			}
		}
	}
}
