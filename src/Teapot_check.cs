/*
 * Polls every frame for the two colour flags that Red_place sets. On the first frame both are
 * true, it opens the zone_KP_vaza teapot game, saves it as open and deactivates a08_block1.
 */
using UnityEngine;

public class Teapot_check : MonoBehaviour {
	public bool red1;
	public bool blue;
	public bool _red1{
		get{
			return red1;
		}
		set{
			red1 = value;
		}
	}
	public bool _blue{
		get{
			return blue;
		}
		set{
			blue = value;
		}
	}
	public bool checkCond = true;
	public bool _checkCond{
		get{
			return checkCond;
		}
		set{
			checkCond = value;
		}
	}
	private static KP_action.Action rm;
	void Update () {
		bool g = true;
		// checkCond starts true and is cleared first, so this block runs once even while both
		// flags stay true.
		if(_red1 == g & _blue == g & _checkCond == g){
			_checkCond = false;
			GameObject.Find("a08_paint_place").GetComponent<Collider2D>().enabled = false;
			GameObject.Find("zone_KP_vaza").GetComponent<KP_action>().eventCloseKP += () => {GameObject.Find("zone_KP_vaza").GetComponent<OpenGameTeapot>().Close();};
			
			
			OpenGameTeapot public_zone_KP_vaza = GameObject.Find("zone_KP_vaza").GetComponent<OpenGameTeapot>();
			public_zone_KP_vaza.State = true;
			public_zone_KP_vaza.Open();
			// Show runs on CoreGame.CG so it keeps going after a08_block1 is deactivated below,
			// which would stop a coroutine started on this object.
			CoreGame.CG.StartCoroutine(public_zone_KP_vaza.Show());
			
			CoreGame.SaveProfile.SaveParam("zone_KP_vaza","OpenGameTeapot","State",true,Application.loadedLevelName);
			GameObject.Find("a08_block1").SetActive(false);
			CoreGame.SaveProfile.SaveXML("a08_block1",Application.loadedLevelName);
			CoreGame.SaveProfile.SaveXML("a08_paint_place",Application.loadedLevelName);
		}
	}
}
