/*
 * When the left button clicks this object with an empty hand, it plays the "Movies" clip, shows
 * the "led" sprite and records both in the save profile. Three handlers on the movie's finish
 * event save diary page26, hide the FullBlock sprite and set the camera message text. With an item
 * in hand, the click only sends that item back to its inventory slot.
 */
using UnityEngine;

public class Click_demon_ice : MonoBehaviour {

    void OnMouseDown() {
        // OnMouseDown fires for any mouse button, so this check limits the action to the left
        // button.
        if (Input.GetMouseButtonDown(0)) {
            // Only an exact empty string counts as an empty hand.
            if (CoreGame.player.itemInHand == string.Empty) {
                SpriteRenderer abcd = GameObject.Find("FullBlock").GetComponent<SpriteRenderer>();
                // FullBlock's sprite goes fully opaque white while the movie plays; the second
                // finish handler makes it transparent again.
                abcd.color = new Color(1,1,1,1);
                // Turning off this collider stops a second click from starting the movie again.
                GetComponent<Collider2D>().enabled = false;
                CoreGame.SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
                GameObject.Find("Movies").GetComponent<Movie>().Play();
                GameObject.Find("Movies").GetComponent<Movie>().EventFinishMovie += delegate {
                    BaseDiary.BD.SaveDiary("page26", "State_1");
                };
                GameObject.Find("Movies").GetComponent<Movie>().EventFinishMovie += delegate {
                    abcd.color = new Color(0, 0, 0, 0);
                };
                GameObject.Find("Movies").GetComponent<Movie>().EventFinishMovie += delegate {
                    Camera.main.GetComponent<Message_script>()._messageContent = CoreGame.WRX.GetStringByID("s23_after_demon");
                };
                GameObject.Find("led").GetComponent<SpriteRenderer>().enabled = true;
                CoreGame.SaveProfile.SaveXML("led", "SpriteOn", Application.loadedLevelName);
            }
            else {
                // A held item is returned to its slot by the PickInventory coroutine and is not
                // used up.
                StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
            }
        }
    }
}
