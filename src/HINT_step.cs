using UnityEngine;

/// <summary>
/// A clicked hint enables its follow-up hints, so the picker only offers steps whose predecessors
/// were reached.
/// </summary>
public class HINT_step : MonoBehaviour {
    public int _newStep;
    public bool _seen;
    public GameObject _triggerZone;
    public GameObject[] _nexts;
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
            // Every entry in _nexts must have HINT_step, and null entries throw.
            foreach (GameObject g in _nexts)
            {
                g.GetComponent<HINT_step>().enabled = true;
            }

        }
    }
}
