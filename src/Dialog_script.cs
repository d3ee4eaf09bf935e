/*
 * Runs a four-step click-through dialogue in the immediate-mode GUI. A left click over the object
 * at step 0 shows the first frame of two sprite pairs and activates a centred 200x200 button. Each
 * press of the button advances _step and swaps its text. Steps 1 and 2 also replace one sprite of
 * each pair with its second frame. The press at step 3 hides the button. _step stays at 3, so the
 * click handler cannot restart the dialogue.
 */
using UnityEngine;

public class Dialog_script : MonoBehaviour {
    public GameObject _anim1_1;
    public GameObject _anim2_1;
    public GameObject _anim1_2;
    public GameObject _anim2_2;
    public bool _activated;
    public int _step;
    public string currentText = "AAAAAAAAAAAAAAAAAAAAA";
	// Use this for initialization
	void Start () {
	
	}
    void OnMouseOver()
    {
        // The single & evaluates both sides but gives the same truth value as &&.
        if(Input.GetMouseButtonDown(0)&_step==0)
        {
            _activated = true;
            _anim1_1.GetComponent<SpriteRenderer>().enabled = true;
            _anim2_1.GetComponent<SpriteRenderer>().enabled = true;
        }
    
    }
	void OnGUI()
    {
        if(_activated)
        {
            // The button is centred on screen. For example, on an 800x600 screen the rect starts
            // at x 300, y 200.
            if (GUI.Button(new Rect(Screen.width * 0.5f - 100, Screen.height * 0.5f - 100, 200, 200), currentText))
            {
                if (_step==0)
                {
                    currentText = "BBBBBBBBBBBBBBBBBBBBB";
                    _step = 1;
                }
                else if(_step==1)
                {
                    currentText = "CCCCCCCCCCCCC";
                    _step = 2;
                    _anim1_1.GetComponent<SpriteRenderer>().enabled = false;
                    _anim1_2.GetComponent<SpriteRenderer>().enabled = true;
                }
                else if(_step==2)
                {
                    currentText = "DDDDD";
                    _step = 3;
                    _anim2_1.GetComponent<SpriteRenderer>().enabled = false;
                    _anim2_2.GetComponent<SpriteRenderer>().enabled = true;
                }
                else if(_step==3)
                    _activated = false;
            }
        }

    }
}
