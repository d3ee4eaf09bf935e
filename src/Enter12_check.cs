/*
 * Gates entry to scene12 on three flags. Each setter stores its flag, then runs Check now if a KP
 * view is open, or adds Check to LoadScenes.Show otherwise. Once code1, code2 and hammer are all
 * true, Check saves progress, updates map and diary, plays the Movies clip and loads scene12 when
 * it ends.
 */
using UnityEngine;
using static CoreGame;


public class Enter12_check : MonoBehaviour {

	public bool checkCond12 = true, code1, code2, hammer;
	public bool _code1 {
		get { return code1; }
		set {
			code1 = value;
			// With no KP view open, each setter call adds one more Show handler rather than
			// checking immediately.
			if (GlobalConstant.currentOpenedKP != null)   Check();
			else FindObjectOfType<LoadScenes>().Show += Check;
		}
	}
	public bool _code2 {
		get { return code2; }
		set {
			code2 = value;
			if (GlobalConstant.currentOpenedKP != null)   Check();
			else FindObjectOfType<LoadScenes>().Show += Check;
		}
	}
	public bool _hammer {
		get { return hammer; }
		set {
			hammer = value;
			if (GlobalConstant.currentOpenedKP != null)   Check();
			else FindObjectOfType<LoadScenes>().Show += Check;
		}
	}

	void Check() {
		bool ok = true;
		if (_code1 == ok &&_code2 == ok &&_hammer == ok) {
			CursorChange.Cursor.SC = CursorChange.StateCursor.Default;
			// These saves name scene10 explicitly rather than Application.loadedLevelName.
			SaveProfile.SaveParam("yama", "Enter12_check", "_hammer", false, "scene10");
			SaveProfile.SaveXML("zone_12", "Collider", "scene10");
			BaseDiary.BD.SaveDiary("page15", "State_1", false);
			SaveProfile.SaveCurrentScenes("scene12");
			SaveProfile.SaveAnimationState("yama", "poyavilas", "scene10");
			// CurrentLocation moves only if scene12 is registered. HideLocation runs either way.
			if (GlobalMap.GM.GetLocations("scene12") != null) GlobalMap.GM.CurrentLocation = GlobalMap.GM.GetLocations("scene12");
			GlobalMap.GM.HideLocation("scene12");
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
			// With a KP view open, the movie starts and FullBlock turns opaque white only after
			// eventFullClose. Otherwise both happen immediately.
			if (GlobalConstant.currentOpenedKP != null) {
				GameObject.Find("Movies").GetComponent<Movie>().EventFinishMovie += () => { Application.LoadLevel("scene12"); };
				KP_action.currKP.eventFullClose += () => { GameObject.Find("Movies").GetComponent<Movie>().Play(); GameObject.Find("FullBlock").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1); };
				StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, false));
			} else {
				GameObject.Find("FullBlock").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
				GameObject.Find("Movies").GetComponent<Movie>().EventFinishMovie += () => { Application.LoadLevel("scene12"); };
				GameObject.Find("Movies").GetComponent<Movie>().Play();
			}
		}
	}
}
