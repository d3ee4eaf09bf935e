/*
 * Update checks every frame whether both coffee and fire are true. The first frame they are both
 * true while _checkCond1 still holds, it runs the brew sequence once. That sequence blocks input,
 * plays chainik_kipit and chashka_addcoffe, enables the i06_chashkacofee hint and saves the
 * results. The callback hides a06_Pub_chaynik and makes the cup clickable.
 */
using UnityEngine;
using static CoreGame;

public class Plita_check : MonoBehaviour
{
	/// <summary>
	/// These flags are set from outside through the fields or properties, which hold no extra
	/// logic. They are only acted on inside Update.
	/// </summary>
	public bool coffee;
	public bool fire;
	public bool checkCond1=true;
	public bool _coffee
	{
		get
		{
			return coffee;
		}
		set
		{
			coffee = value;
		}
	}
	public bool _fire
	{
		get
		{
			return fire;
		}
		set
		{
			fire = value;
		}
	}
	public bool _checkCond1
	{
		get
		{
			return checkCond1;
		}
		set
		{
			checkCond1 = value;
		}
	}
	void Update()
	{
		if (_coffee==true&&_fire==true&&_checkCond1==true)
		{
			// The flag is cleared first and saved as false, so neither this session nor a reload
			// runs the sequence again. For example, with coffee, fire and checkCond1 all true, the
			// sequence runs; on the next frame checkCond1 is false and nothing happens.
			_checkCond1 = false;
			SaveProfile.SaveParam("zKP_stol","Plita_check","_checkCond1",false,Application.loadedLevelName);
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
			GameObject.Find("zClick_chainik").GetComponent<Collider2D>().enabled = false;
			SaveProfile.SaveXML("zClick_chainik",Application.loadedLevelName);
			AnimatorEdit.OnClicked += OnAnimationFinished;
			// Only chainik's animation drives the callback. chashka's animation plays with no
			// callback.
			StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("chainik").transform,"chainik_kipit"));
			AnimatorEdit.StartAnimation(GameObject.Find("chashka").transform,"chashka_addcoffe");
			SaveProfile.SaveAnimationState("chashka","state_chashka_full",Application.loadedLevelName);
			SaveProfile.SaveAnimationState("chainik","chainik_clear",Application.loadedLevelName);	
			SaveProfile.SaveXML("i06_chashkacofee","Collider",Application.loadedLevelName);
			GameObject.Find("i06_chashkacofee").GetComponent<HintInScene>().SetActive(true,true);	
			SaveProfile.SaveXML("a06_Pub_chaynik",Application.loadedLevelName);		}
	}

	private void OnAnimationFinished()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= OnAnimationFinished;
		GameObject.Find("a06_Pub_chaynik").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("i06_chashkacofee").GetComponent<Collider2D>().enabled = true;
	}
}
