/*
 * If zone_KP_red exists, two handlers are added to its eventOpenKP. One starts Z1, which waits a
 * frame, opens this object's Dialog and hides its hint. The other saves the zApply_roga hint for
 * scene37 and opens scene37 on the map when FullItem reports ico_rog_part.
 */
using UnityEngine;
using System.Collections;

public class Dial_start35 : MonoBehaviour 
{
	void Start()
	{
		GameObject TMP=GameObject.Find("zone_KP_red");
		if (TMP!=null)
		{
			TMP.GetComponent<KP_action>().eventOpenKP+=delegate(){StartCoroutine("Z1");};
			TMP.GetComponent<KP_action>().eventOpenKP+=delegate()
			{
				if(CoreGame.WPI.FullItem("ico_rog_part"))
				{
					CoreGame.SaveProfile.SaveHint("zApply_roga",true,true,0,"scene37");
					GlobalMap.GM.GetLocations("scene37").CurState=Location.StateLocation.openActivate;
				}
			};
		}
	}
	IEnumerator Z1()
	{
		yield return null;
		GetComponent<Dialog>().OnMouseDown();
		GetComponent<HintInScene>().SetActive(false,false);
	}
}
