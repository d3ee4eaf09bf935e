using UnityEngine;
using System.Collections;
using static CoreGame;

/// <summary>
/// Hides the scenery copies of items picked up in scene 25 and saves them as disabled. Each hookup
/// is skipped if that item is absent, for example when it was already taken.
/// </summary>
public class Events_25 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		//ставим событие взятия в руки  лестницы
		GameObject _ladder = GameObject.Find("i25_ladder");
		if(_ladder!=null)
			_ladder.GetComponent<PickItem>().eventPick+=delegate{StartCoroutine("Z1");};

		//взяли трансмиттер в кладовой
		GameObject _transde = GameObject.Find("i25_trans01");
		if(_transde!=null)
			_transde.GetComponent<PickItem>().eventPick+=delegate{StartCoroutine("Z2");};

		//взяли каниструс кладовой
		GameObject _canist = GameObject.Find("i25_kanistra");
		if(_canist!=null)
			_canist.GetComponent<PickItem>().eventPick+=delegate{StartCoroutine("Z3");};

		//взяли секатор в кладовой
		GameObject _seckat = GameObject.Find("i25_sekator");
		if(_seckat!=null)
			_seckat.GetComponent<PickItem>().eventPick+=delegate{StartCoroutine("Z4");};

		//взяли половник на кухне
		GameObject _polova = GameObject.Find("i25_kitchendoor");
		if(_polova!=null)
			_polova.GetComponent<PickItem>().eventPick+=delegate{StartCoroutine("Z5");};



	}
	
	IEnumerator Z1()//лестница
	{
		// Waiting one frame lets the pickup finish before the scenery is touched.
		yield return null;
		// Both ladder copies are hidden, because one pickup removes the ladder from the pantry and
		// from the dark room.
		GameObject.Find("stremyanka").SetActive(false);//стремянка в кладовой
		SaveProfile.SaveXML("stremyanka", "EnabledOff", Application.loadedLevelName);
		GameObject.Find("stremyanka_v_temnote").SetActive(false);//стремянка в комнате с табуреткой
		SaveProfile.SaveXML("stremyanka_v_temnote", "EnabledOff", Application.loadedLevelName);
	}
	IEnumerator Z2()//транзистор
	{
		yield return null;
		// Only hidden for this session: nothing saves it as off.
		GameObject.Find("tranzistor").SetActive(false);
	}
	IEnumerator Z3()//канистра
	{
		yield return null;
		GameObject.Find("kanistra").SetActive(false);//канистра в кладовке
		SaveProfile.SaveXML("kanistra", "EnabledOff", Application.loadedLevelName);
	}
	IEnumerator Z4()//секатор
	{
		yield return null;
		GameObject.Find("sekator").SetActive(false);//секатор в кладовке
		SaveProfile.SaveXML("sekator", "EnabledOff", Application.loadedLevelName);
	}
	IEnumerator Z5()//половник
	{
		yield return null;
		GameObject.Find("polovnik").SetActive(false);//половник в кухонной двери
		SaveProfile.SaveXML("polovnik", "EnabledOff", Application.loadedLevelName);
		// Also plays the cook's sound on pickup.
		GameObject.Find("zKP_povar").GetComponent<AudioSource>().Play();
	}
}
