/*
 * On click, if Background and its active children hold exactly one Theatre_exit, records
 * zona_KP_theatre for scene07 and loads scene07 when this object's PickItem finishes moving.
 */
using UnityEngine;
using static WriteAndReadXML;
using static CoreGame;

public class Theatre_exit : MonoBehaviour
{
	static PickItem.Action rg;

	public void OnMouseDown ()
	{
		Debug.Log (GameObject.Find ("Background").GetComponentsInChildren<Theatre_exit> ().Length);
		if(GameObject.Find ("Background").GetComponentsInChildren<Theatre_exit> ().Length == 1)
		{
			SaveProfile.SaveXML("zona_KP_theatre", "scene07");
			gameObject.GetComponent<PickItem>().endMove += () => {
				Application.LoadLevel("scene07");
			};
		}
	}
}
