/*
 * Opens this object's Dialog one frame after the zone_KP_rapunzel KP raises eventOpenKP.
 */
using System.Collections;
using static CoreGame;
using UnityEngine;

public class EventScene06 : MonoBehaviour
{
	private bool diapage;
	void Start()
	{
		GameObject kp = GameObject.Find("zone_KP_rapunzel");
		if (kp!=null)
		{
			kp.GetComponent<KP_action>().eventOpenKP+= ()=>StartCoroutine("Z1");
		}
	}

	private IEnumerator Z1()
	{
		yield return null;
		GetComponent<Dialog>().OnMouseDown();
		// The diapage flag stops the closeDialog handler from being added again on later openings,
		// so page10 is saved through a single subscription.
		if (!diapage)
		{
			diapage = true;
			GetComponent<Dialog>().closeDialog += ()=>BaseDiary.BD.SaveDiary("page10","State_1");
		}
	}
}
