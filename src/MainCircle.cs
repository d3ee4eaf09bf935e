/*
 * Dial of a four-wheel safe lock. MovePlus and MoveMinus step currentNumber through 0 to 9 with
 * wrap-around. Each step rotates the dial by 36 degrees (360 / 10) and slides the selected wheel
 * toward its up or down child, while the static move flag and the "FullBlock" collider block
 * input. When the rotation ends, AAA writes the digit to the wheel, refreshes its neighbour
 * sprites, unblocks input and moves the hint to the safe once OpenSafe.check passes. BBB snaps the
 * wheel back to where it started.
 */
using UnityEngine;
using System.Collections.Generic;

public class MainCircle : MonoBehaviour {

	public List<Sprite>  AllNumberts = new List<Sprite>();
	public List<GameObject> Numbers = new List<GameObject>();
	/// <summary>
	/// This digit belongs to the dial, not to a wheel: after another wheel is selected, the next
	/// step starts from the last dialled value.
	/// </summary>
	public int currentNumber = 0;
	public int currentGO = 0;

	public GameObject block;
	public AudioClip soundMove;
	public AudioClip soundOpenSafe;

	private Vector3 oldpos;
	private OpenSafe openSafe;
	
	void Start()
	{
		// Start replaces any block set in the inspector with "FullBlock".
		block = GameObject.Find("FullBlock");
		openSafe = FindObjectOfType(typeof(OpenSafe)) as OpenSafe;
	}

	public static bool move = false;

	public void MovePlus()
	{
		move = true;
		// Stepping up wraps 9 to 0, and MoveMinus wraps 0 to 9.
		if(currentNumber == 9)
		{
			currentNumber = 0;
		}
		else
		{
			currentNumber+= 1;
		}

		// No target is given, so AAA is called on this dial object when the 0.5 s rotation ends.
		iTween.RotateAdd(gameObject,iTween.Hash("z", 36, "time", 0.5f,"oncomplete","AAA"));
		// The position is saved before the 0.5 s slide so that BBB can put the wheel back
		// afterwards.
		oldpos = Numbers[currentGO].transform.position;
		block.GetComponent<Collider2D>().enabled = true;
		iTween.MoveTo(Numbers[currentGO],iTween.Hash("position",Numbers[currentGO].transform.FindChild("up").transform.position,"time",0.5f,"oncomplete","BBB","oncompletetarget",gameObject));
		GetComponent<AudioSource>().clip = soundMove;
		GetComponent<AudioSource>().Play();
	}

	public void MoveMinus()
	{
		move = true;
		if(currentNumber == 0)
		{
			currentNumber = 9;
		}
		else
		{
			currentNumber-= 1;
		}

		iTween.RotateAdd(gameObject,iTween.Hash("z", -36, "time", 0.5f,"oncomplete","AAA"));

		oldpos = Numbers[currentGO].transform.position;
		block.GetComponent<Collider2D>().enabled = true;
		iTween.MoveTo(Numbers[currentGO],iTween.Hash("position",Numbers[currentGO].transform.FindChild("down").transform.position,"time",0.5f,"oncomplete","BBB","oncompletetarget",gameObject));
		GetComponent<AudioSource>().clip = soundMove;
		GetComponent<AudioSource>().Play();
	}

	public void Enter()
	{
		GetComponent<SpriteRenderer>().material.shader = Shader.Find("Particles/Alpha Blended");
		GetComponent<SpriteRenderer>().material.SetColor("_TintColor",new Color(0.8f,0.8f,0.8f,1));
	}

	public void Exit()
	{
		GetComponent<SpriteRenderer>().material.shader = Shader.Find("Sprites/Default");
		GetComponent<SpriteRenderer>().material.SetColor("_Color",new Color(1,1,1,1));
	}

	void AAA()
	{
		move = false;
		Numbers[currentGO].GetComponent<SpriteRenderer>().sprite = AllNumberts[currentNumber];
		// currentNubmer is the value that OpenSafe.check compares with the code.
		Numbers[currentGO].GetComponent<ChangeNumber>().currentNubmer = currentNumber;
		// The neighbours wrap: digit 9 gives down 0 and up 8, and digit 0 gives down 1 and up 9.
		if(currentNumber + 1 > 9)
		{
			Numbers[currentGO].transform.FindChild("down").GetComponent<SpriteRenderer>().sprite = AllNumberts[0];
			Numbers[currentGO].transform.FindChild("up").GetComponent<SpriteRenderer>().sprite = AllNumberts[currentNumber - 1];
		}
		else if(currentNumber - 1 < 0)
		{
			Numbers[currentGO].transform.FindChild("down").GetComponent<SpriteRenderer>().sprite = AllNumberts[currentNumber + 1];
			Numbers[currentGO].transform.FindChild("up").GetComponent<SpriteRenderer>().sprite = AllNumberts[9];
		}
		else
		{
			Numbers[currentGO].transform.FindChild("down").GetComponent<SpriteRenderer>().sprite = AllNumberts[currentNumber + 1];
			Numbers[currentGO].transform.FindChild("up").GetComponent<SpriteRenderer>().sprite = AllNumberts[currentNumber - 1];
		}
		block.GetComponent<Collider2D>().enabled = false;
		
		// check can also show the open-safe message when the code matches.
		if(openSafe.check())
		{
			GetComponent<HintInScene>().SetActive(false,false);
			openSafe.transform.GetComponent<HintInScene>().SetActive(true,true);
		}
		else
		{
			GetComponent<HintInScene>().SetActive(true,true);
			openSafe.transform.GetComponent<HintInScene>().SetActive(false,false);
		}
	}

	void BBB()
	{
		Numbers[currentGO].transform.position = oldpos;
	}
}
