using UnityEngine;
using System.Collections;
using static CoreGame;

/// <summary>
/// Hides the scenery copies of items picked up in scene 26. Only the screwdriver and floor-bar
/// copies are saved as off.
/// </summary>
public class Events_26 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		//ставим событие взятия в руки к примеру отвертки
		GameObject _ot = GameObject.Find("i26_otvertka");
		if(_ot!=null)
			_ot.GetComponent<PickItem>().eventPick+=delegate{StartCoroutine("Z1");};

		//ставим событие взятия в руки печати из морды
		GameObject _seal = GameObject.Find("i26_seal1");
		if(_seal!=null)
			_seal.GetComponent<PickItem>().eventPick+=delegate{StartCoroutine("Z2");};

		//ставим событие взятия в руки слитка с пола
		GameObject _slitok1 = GameObject.Find("i26_goldbar1");
		if(_slitok1!=null)
			_slitok1.GetComponent<PickItem>().eventPick+=delegate{StartCoroutine("Z3");};

		//ставим событие взятия в руки слитка  из книги
		GameObject _slitok2 = GameObject.Find("i26_goldbar4");
		if(_slitok2!=null)
			_slitok2.GetComponent<PickItem>().eventPick+=delegate{StartCoroutine("Z4");};

		//ставим событие взятия в руки слитка с ловца
		GameObject _slitok3 = GameObject.Find("i26_goldbar2");
		if(_slitok3!=null)
			_slitok3.GetComponent<PickItem>().eventPick+=delegate{StartCoroutine("Z5");};
	}
	
	IEnumerator Z1()//отвертка
	{
		yield return null;
		GameObject.Find("otvertka").SetActive(false);
		SaveProfile.SaveXML("otvertka", "EnabledOff", Application.loadedLevelName);
		// Picking up the screwdriver also enables the gold-bar apply zone and saves it, so the bar
		// can only be placed after this.
		GameObject.Find("zApply_goldbar").GetComponent<Collider2D>().enabled=true;
		SaveProfile.SaveXML("zApply_goldbar", "Collider", Application.loadedLevelName);

	}
	IEnumerator Z2()//печать гаргульи
	{
		yield return null;
		// Not saved, so pechat reappears on reload unless other state hides it.
		GameObject.Find("pechat").SetActive(false);
	}
	IEnumerator Z3()//слиток
	{
		yield return null;
		GameObject.Find("slitok_box").SetActive(false);
		SaveProfile.SaveXML("slitok_box", "EnabledOff", Application.loadedLevelName);
	}
	IEnumerator Z4()//слиток2
	{
		yield return null;
		GameObject.Find("slitok_polka").SetActive(false);
	}
	IEnumerator Z5()//слиток3
	{
		yield return null;
		GameObject.Find("slitok_lovec").SetActive(false);
	}
}
