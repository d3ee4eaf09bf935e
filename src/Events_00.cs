using UnityEngine;

public class Events_00 : MonoBehaviour {
	//При клике на дверь мышью начать фильм
	//В конце фильма закончить комнату

	void Start () {
		// Clicking the door zone fires CloseScenes, which starts the "Movies" cutscene; its finish
		// handlers below load the next scene, update the diary and close the map.
		GameObject.Find("zone_door_00").GetComponent<Perexod>().CloseScenes += GameObject.Find("Movies").GetComponent<Movie>().Play;
		GameObject.Find("zone_bratavan_1").GetComponent<Dialog>().closeDialog += () => {
			GameObject.Find("Movies_2").GetComponent<Movie>().Play();
			GameObject.Find("zone_bratavan").GetComponent<Dialog>().Ready = true;
		};

		// When the second movie ends, the main Bratavan dialog is opened as if the zone had been
		// clicked.
		GameObject.Find("Movies_2").GetComponent<Movie>().EventFinishMovie += GameObject.Find("zone_bratavan").GetComponent<Dialog>().OnMouseDown;

		GameObject.Find("Movies").GetComponent<Movie>().EventFinishMovie += delegate {
			Application.LoadLevel(GameObject.Find("zone_door_00").GetComponent<Perexod>().scenesName)	;
		} ;
		//Обновить дневник
		GameObject.Find("Movies").GetComponent<Movie>().EventFinishMovie += delegate {
			BaseDiary.BD.SaveDiary("page3", "State_1");
		};
		//Закрыть карту
		GameObject.Find("Movies").GetComponent<Movie>().EventFinishMovie += delegate {
			GlobalMap.GM.GetLocations("scene").CurState = Location.StateLocation.close;
		};

		// Clears handlers left from a previous scene before adding this scene's FindItem handler.
		Loupe.loupe.ClearEvent();

		Loupe.loupe.FindItem += delegate {
			AnimatorEdit.StartAnimation(GameObject.FindWithTag("HiddenEffect").transform, "lupa_effect_deactivate");
			AnimatorEdit.StartAnimation(GameObject.Find("finding_effect").transform, "state_activate");
			GameObject.FindWithTag("HiddenObject").GetComponent<Collider2D>().enabled = true;
			CoreGame.SaveProfile.SaveXML(GameObject.FindWithTag("HiddenObject").name, "Collider", Application.loadedLevelName);
		};

		//Перед разговором с Винсентом должен полностью отыгрываться фильм
		GameObject.Find("zone_bratavan_1").GetComponent<Dialog>().Ready = false;
		GameObject.Find("zone_bratavan").GetComponent<Dialog>().closeDialog += delegate { 
			if(GlobalConstant.mode != GlobalConstant.Mode.Expert)
				CoreGame.SaveProfile.SaveHintProgress(1);
			else
				CoreGame.SaveProfile.SaveHintProgress(0);
			PickLoop.Open();
		};

		// The main Bratavan dialog stays locked until the first dialog closes and sets Ready in the
		// handler above.
		GameObject.Find("zone_bratavan").GetComponent<Dialog>().Ready = false;
		GameObject.Find("zone_bratavan").GetComponent<Dialog>().closeDialog += delegate {
			// Enables Bratavan's hover reactions in PlayVinsent.
			GlobalConstant._Bratavan = true;
		} ;

		GameObject.Find("zone_bratavan_1").GetComponent<Dialog>().startDialog += delegate {
			CoreGame.SaveProfile.SaveInventory("interface_anim_lypa", 1, 1);
			CoreGame.SaveProfile.SaveInventory("Bratavan", 1, 1);
		};
	}
}
