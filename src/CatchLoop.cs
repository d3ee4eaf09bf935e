using UnityEngine;

public class CatchLoop : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseDown()
	{
		if (PickLoop.item != null && !PickLoop.Move) {
			// Started on the CoreGame camera object so the coroutine is not tied to this object.
			Camera.main.GetComponent<CoreGame>().StartCoroutine (PickLoop.MoveLoupe());
		}
	}
}
