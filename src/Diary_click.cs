/*
 * On click, opens the Diary panel through the camera's KP_MOVEBIG and enables the Blockirator
 * collider with Diary as its current target.
 */
using UnityEngine;
 
public class Diary_click : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
    private void OnMouseDown()
    {
        
                GameObject.Find("Blockirator").GetComponent<PolygonCollider2D>().enabled = true;
                GameObject.Find("Blockirator").GetComponent<Blockirator_script>()._currentKP = GameObject.Find("Diary");
                Camera.main.GetComponent<KP_MOVEBIG>().currentTag = "DiaryClose";
                StartCoroutine(Camera.main.GetComponent<KP_MOVEBIG>().KP_Open("Diary"));
                // Diary_exit closes whatever object is stored here.
                GlobalConstant.currentOpenedKP = GameObject.Find("Diary");
           
      
    }
}
