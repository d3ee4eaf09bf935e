using UnityEngine;
 
public class Menu_Button : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Build index 0 is loaded.
            Application.LoadLevel(0);
        }
    }
}
