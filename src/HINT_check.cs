/*
 * Moves a hint marker to a random enabled hint point when the MAP button is pressed. _openedKP
 * chooses the tag pair to search: 0 searches HINT and then HINT1, and 1 searches HINT2 and then
 * HINT3. The second tag is searched only when the first one yields no enabled HINT_step. The
 * candidate list is cleared after each press, so every press starts fresh. The object persists
 * across scene loads.
 */
using UnityEngine;
using System.Collections.Generic;
public class HINT_check : MonoBehaviour {
	// Use this for initialization
    public int _step;
    public string _name;
    public int _openedKP;
    public string _tag;
    public GameObject _hintBody;
    public GameObject[] hints;
    public List<GameObject> curHint = new List<GameObject>();
    public int _index;
    
	void Awake()
	{
		DontDestroyOnLoad (this);
	}
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnGUI()
    {
		if (GUI.Button(new Rect(Screen.width * 0.5f - 250, Screen.height - 75, 60, 60), "MAP"))
		{
            if (_openedKP == 0)
            {
                // Every object with this tag must carry HINT_step, because its enabled flag is
                // read without a null check.
                hints = GameObject.FindGameObjectsWithTag("HINT");
                foreach(GameObject hit in hints)
                {
                    if (hit.GetComponent<HINT_step>().enabled)
                    {
                        curHint.Add(hit);
                    }
                }
                if (curHint.Count == 0)
                {
                    hints = GameObject.FindGameObjectsWithTag("HINT1");
                    foreach (GameObject hit in hints)
                    {
                        if (hit.GetComponent<HINT_step>().enabled)
                        {
                            curHint.Add(hit);
                        }
                    }
                }
                // With no enabled hints the marker stays where it is.
                if (curHint.Count > 0)
                {
                    // The integer Random.Range excludes its upper bound. For example, with 3
                    // candidates the index is 0, 1 or 2.
                    _index = Random.Range(0, curHint.Count);
                    _hintBody.transform.position = curHint[_index].transform.position;
                }
                hints = null;
                // Clearing the list keeps candidates from piling up across presses.
                curHint.Clear();
            }
            else if (_openedKP==1)
            {
                hints = GameObject.FindGameObjectsWithTag("HINT2");
                foreach (GameObject hit in hints)
                {
                    if (hit.GetComponent<HINT_step>().enabled)
                    {
                        curHint.Add(hit);
                    }
                }
                if (curHint.Count == 0)
                {
                    hints = GameObject.FindGameObjectsWithTag("HINT3");
                    foreach (GameObject hit in hints)
                    {
                        if (hit.GetComponent<HINT_step>().enabled)
                        {
                            curHint.Add(hit);
                        }
                    }
                }
                if (curHint.Count > 0)
                {
                    _index = Random.Range(0, curHint.Count);
                    _hintBody.transform.position = curHint[_index].transform.position;
                }
                hints = null;
                curHint.Clear();
            }
		}
		}
}
