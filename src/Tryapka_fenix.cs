/*
 * On a left click, writes diary page5 and fades the a02_cagetryapka sprite out frame by frame.
 * When the fade ends it destroys that object, enables zone_KP_fenix's collider, and saves both
 * changes.
 */
using UnityEngine;
using System.Collections;

public class Tryapka_fenix : MonoBehaviour {
	public float _alpha=1f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	private void OnMouseDown()
	{		
		if (Input.GetMouseButtonDown (0)) {
			BaseDiary.BD.SaveDiary("page5","State_1");
			StartCoroutine(FadeTryapka());		
		}
	}	
	private IEnumerator FadeTryapka()
	{	
		while(_alpha>0)
		{	
			// Alpha drops by 0.05 each frame, so starting from 1 the fade takes about 20 frames.
			_alpha-=0.05f;
			Color _temp = GameObject.Find("a02_cagetryapka").GetComponent<SpriteRenderer>().color;
			_temp.a=_alpha;
			GameObject.Find("a02_cagetryapka").GetComponent<SpriteRenderer>().color = _temp;
			yield return null;
		}
		// The saves happen only after the fade completes, so leaving the scene mid-fade records
		// neither change.
		Destroy (GameObject.Find("a02_cagetryapka"));
		GameObject.Find("zone_KP_fenix").GetComponent<Collider2D>().enabled=true;
		CoreGame.SaveProfile.SaveXML("zone_KP_fenix","Collider",Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("a02_cagetryapka",Application.loadedLevelName);
	}

}
