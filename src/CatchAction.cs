using UnityEngine;

public class CatchAction : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseDown()
	{
		// Ignored while the pick window is empty or already moving.
		if (CoreGame.WPI.item != null && !WindowPickItem.moveItem) {
			StartCoroutine (CoreGame.WPI.Move());
		}
	}
}
