using UnityEngine;
 
public class Diary_exit : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// This closes whichever panel GlobalConstant.currentOpenedKP holds, not only the diary.
    /// </summary>
    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
        {
            StartCoroutine(Camera.main.GetComponent<KP_MOVEBIG>().KP_Close(GlobalConstant.currentOpenedKP.name));
        }
    }
	
}
