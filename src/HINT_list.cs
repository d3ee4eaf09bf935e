/*
 * Each frame, copies _nameIt into the HINT_check on the same object and then recomputes _scene and
 * _nameIt from _curStep. Because the copy runs before curStatus, HINT_check receives the previous
 * frame's name. After _curStep changes, it lags by one frame.
 */
using UnityEngine;

public class HINT_list : MonoBehaviour {
    public int _scene;
    public string _nameIt;
    public int _curStep=1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        gameObject.GetComponent<HINT_check>()._name = _nameIt;
        curStatus(_curStep);
	}
    /// <summary>
    /// Maps steps 1 to 9 to a scene number and an item name. For example, step 3 gives scene 5 and
    /// Item3. Any other step leaves both fields unchanged.
    /// </summary>
    void curStatus(int _step)
    {
        if (_step == 1)
        {
            _scene = 3;
            _nameIt="Item1";
        }
        else if (_step == 2)
        {
            _scene = 3;
            _nameIt = "Item2";
        }

        else if (_step == 3)
        {
            _scene = 5;
            _nameIt = "Item3";
        }
        else if (_step == 4)
        {
            _scene = 4;
            _nameIt = "Item4";
        }
        else if (_step == 5)
        {
            _scene = 3;
            _nameIt = "Item5";
        }

        else if (_step == 6)
        {
            _scene = 5;
            _nameIt = "Item6";
        }
        else if (_step == 7)
        {
            _scene = 5;
            _nameIt = "Item7";
        }
        else if (_step == 8)
        {
            _scene = 4;
            _nameIt = "Item8";
        }

        else if (_step == 9)
        {
            _scene = 4;
            _nameIt = "Item9";
        }
    }
}
