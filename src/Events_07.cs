/*
 * Watches three pickable items and, one frame after each is picked, hides a matching scene object
 * and saves that change for the loaded level. Start hooks each item's eventPick, and the matching
 * coroutine makes the change.
 */
using UnityEngine;
using System.Collections;

public class Events_07 : MonoBehaviour
{
    private void Start ()


    {
        GameObject obj = GameObject.Find ("i07_napil");
        // A missing item is skipped. The if guards only the subscription below it.
        if (obj!=null)
        obj.GetComponent<PickItem> ().eventPick += delegate ()
                {
                // The coroutine is started by name, so this string must match the method name
                // exactly.
                StartCoroutine ("Z1");
                };
       GameObject obj2 = GameObject.Find ("i07_bluepaint");
        if (obj2!=null)
        obj2.GetComponent<PickItem> ().eventPick += delegate ()
                {
                StartCoroutine ("Z2");
                };
       GameObject obj3 = GameObject.Find ("i07_firesable");
        if (obj3!=null)
        obj3.GetComponent<PickItem> ().eventPick += delegate ()
                {
                StartCoroutine ("Z3");
                };
    }

        private IEnumerator Z1 ()
        {
        // Defers the change to the next frame, after the pick handler that raised the event has
        // returned.
        yield return null;
		GameObject.Find ("napilnik_kp").GetComponent<SpriteRenderer> ().enabled = false;
		CoreGame.SaveProfile.SaveXML ("napilnik_kp", "SpriteOff", Application.loadedLevelName);

        }
        private IEnumerator Z2 ()
        {
        yield return null;
		GameObject.Find ("kraska_kp").GetComponent<SpriteRenderer> ().enabled = false;
		CoreGame.SaveProfile.SaveXML ("kraska_kp", "SpriteOff", Application.loadedLevelName);
        }
        private IEnumerator Z3 ()
        {
        yield return null;
		// Unlike the other two, this deactivates the whole object, and it is saved as EnabledOff
		// rather than SpriteOff.
		GameObject.Find ("mech_kp").SetActive (false);
		CoreGame.SaveProfile.SaveXML ("mech_kp", "EnabledOff", Application.loadedLevelName);
        }
}
