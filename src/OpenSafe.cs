/*
 * Safe door that opens when the four wheels show the code in Key. check compares the currentNubmer
 * of the first four wheels with Key in order. When they all match and the left button was not just
 * pressed, check also shows the open message. Clicking with a match rotates "regulator" back to 0,
 * plays the dial's open sound and fires "rychka_click"'s EventPick, and EnableRegulator then hides
 * and saves "Safe"; without a match the click shows msg.
 */
using UnityEngine;
using System.Collections.Generic;

public class OpenSafe : MonoBehaviour {

	public string IdStr;
	public string IdStrOpen;
	string msg;
	string msgOpen;

	public List<int> Key; 

	void Start()
	{
		msg = CoreGame.WRX.GetStringByID(IdStr);
		msgOpen = CoreGame.WRX.GetStringByID(IdStrOpen);
	}


	void OnMouseDown()
	{
		if(check()) 
		{
			iTween.RotateTo(GameObject.Find("regulator"),iTween.Hash("z", 0, "time", 1f,"oncomplete","EnableRegulator","oncompletetarget",gameObject));
			MainCircle t = FindObjectOfType(typeof(MainCircle)) as MainCircle;
			t.GetComponent<AudioSource>().clip = t.soundOpenSafe; 
			t.GetComponent<AudioSource>().Play();

			GameObject x = GameObject.Find("rychka_click");
			 
			x.GetComponent<EventPick>().OnMouseDown();
		}
		else
		{
			Camera.main.GetComponent<Message_script>()._messageContent = msg;
		}
	}

	public bool check()
	{
		MainCircle t = FindObjectOfType(typeof(MainCircle)) as MainCircle;
		// Numbers and Key must each hold at least four entries; the first mismatch returns false.
		for(int i = 0; i < 4; i++)
		{
			if(t.Numbers[i].GetComponent<ChangeNumber>().currentNubmer != Key[i])
				return false;
		}

		// When called from MainCircle after a turn, the button is not freshly pressed, so the open
		// message appears.
		if(!Input.GetMouseButtonDown(0))
		{
			Camera.main.GetComponent<Message_script>()._messageContent = msgOpen;
		}
		return true;
	}

	void EnableRegulator()
	{
		GameObject.Find("Safe").SetActive(false);
		CoreGame.SaveProfile.SaveXML("Safe",WriteAndReadXML.Parametrs.EnabledOff,Application.loadedLevelName);
	}
}
