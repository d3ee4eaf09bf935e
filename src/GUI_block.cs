using UnityEngine;

/// <summary>
/// Draws a full-screen button every GUI pass, covering all IMGUI input under it.
/// </summary>
public class GUI_block : MonoBehaviour {

	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnGUI()
    {
        // Depth 0 puts it in front of GUI drawn at higher depth values.
        GUI.depth = 0;
        GUI.Button(new Rect(0, 0, Screen.width, Screen.height), "zdfhbh");
    }
}
