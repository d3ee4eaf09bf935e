/*
 * Keeps a full and a current list of HOG_item entries and draws three text labels 60 pixels apart
 * in the legacy GUI.
 */
using UnityEngine;
using System.Collections.Generic;

public class HOG_main : MonoBehaviour {
    public string _label_1;
    public string _label_2;
    public string _label_3;

    public List<HOG_item> _allItem = new List<HOG_item>();
    public List<HOG_item> _currItem = new List<HOG_item>();

	void Start () 
    {
	
	}
	
	void Update () 
    {
        // Copies the first three entries each frame, so both lists must already hold at least
        // three elements or indexing throws.
        for (int i = 0; i < 3; i++)
        {
            _currItem[i] = _allItem[i];
        }
	}

    void OnGUI()
    {
        GUI.Label(new Rect(100, 100, 50, 50), _label_1);
        GUI.Label(new Rect(160, 100, 50, 50), _label_2);
        GUI.Label(new Rect(220, 100, 50, 50), _label_3);
    }
}
