/*
 * Taking i16_pistol hides myshket and, through three separate handlers, saves zone_book and
 * myshket for scene16. When its move ends, scene16 is loaded again.
 */
using UnityEngine;

public class Events_book : MonoBehaviour {
	void Start () {
		GameObject book = GameObject.Find ("i16_pistol");
		if (book != null) {
			book.GetComponent<PickItem> ().eventPick += delegate() {
				GameObject.Find("myshket").SetActive(false);
			};
			book.GetComponent<PickItem> ().eventPick += delegate() {
				CoreGame.SaveProfile.SaveXML("zone_book","scene16");
			};
			book.GetComponent<PickItem> ().eventPick += delegate() {
				CoreGame.SaveProfile.SaveXML("myshket","scene16");
			};
			book.GetComponent<PickItem> ().endMove += delegate() {
				Application.LoadLevel("scene16");

			};
		}
	}
}
