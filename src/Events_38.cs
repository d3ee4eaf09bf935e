/*
 * Wires the two dialogues of this scene. The first dialogue's close re-enables the rope apply
 * zone. The second dialogue's close plays a movie, and the end of that movie completes the game.
 */
using UnityEngine;
using System.Collections;

public class Events_38 : MonoBehaviour {
	void OnLevelWasLoaded()
	{
		// If the trigger object is present after a level load, the diary page is set and the
		// trigger is saved so it is recorded as used.
		if(GameObject.Find("Page37_trig")!=null)
		{
			BaseDiary.BD.SaveDiary ("page37", "State_1");
			CoreGame.SaveProfile.SaveXML ("Page37_trig", Application.loadedLevelName);
		}
	}
    void Start()
    {
        GameObject g = GameObject.Find("dialog_mys_1");
        if (g != null)
        {
            g.GetComponent<Dialog>().closeDialog += () =>
            {
                // The rope collider is enabled one frame later by Z1. Its saved state is written
                // earlier, when the dialogue starts.
                StartCoroutine("Z1");
            };
            g.GetComponent<Dialog>().startDialog += () =>
            {
                CoreGame.SaveProfile.SaveXML("zApply_rope38", "Collider", Application.loadedLevelName);
            };
        }
        g = GameObject.Find("dialog_mys_2");
        if (g != null)
        {
            // Play is subscribed before the colour change, so it is invoked first when closeDialog
            // is raised.
            g.GetComponent<Dialog>().closeDialog += GameObject.Find("Movies").GetComponent<Movie>().Play;
            g.GetComponent<Dialog>().closeDialog += () =>
            {
                // This makes the FullBlock sprite fully opaque white while the movie runs.
                GameObject.Find("FullBlock").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            };
            g.GetComponent<Dialog>().startDialog += () =>
            {
				CoreGame.SaveProfile.SaveXML("zApply_rope38", "Collider", Application.loadedLevelName);
				// The completion flag is stored under a key built from the current profile name,
				// with the value 1.
				PlayerPrefs.SetInt(Profile.CurrentName+"_CompliteGame", 1);
            };
            GameObject.Find("Movies").GetComponent<Movie>().EventFinishMovie += () =>
            {
                GameObject.Find("CompliteG").GetComponent<CompliteGame>().Complite();
            };
        }

    }
    IEnumerator Z1()
    {
        yield return null;
        GameObject.Find("zApply_rope38").GetComponent<Collider2D>().enabled = true;
    }
}
