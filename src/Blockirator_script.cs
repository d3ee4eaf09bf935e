/*
 * Fades a backdrop sprite in while a KP object is current and fades it out when that object is
 * cleared. A click on the backdrop closes the opened KP through KP_action.currKP. Assigning the
 * _currentKP property drives the fades. It stops the opposite coroutine before starting its own,
 * so the two fades do not fight over the sprite's alpha.
 */
using UnityEngine;
using System.Collections;

public class Blockirator_script : MonoBehaviour {
    public GameObject _CurrentKP;
    public GameObject _currentKP
    {
        get
        {
            return _CurrentKP;
        }
        set
        {
            _CurrentKP = value;
            // A null value hides the backdrop and any other value shows it. StopCoroutine with a
            // string only stops coroutines started with the string overload, so both fades are
            // started by name.
            if(value==null)
            {
                StopCoroutine("ShowBack");
                StartCoroutine("HideBack");
            }
            else
            {
                StopCoroutine("HideBack");
                StartCoroutine("ShowBack");
            }
        }
    }
    public bool Show;
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	}
    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
            if (GlobalConstant._KPopened&&GameObject.Find("Blockirator").GetComponent<Blockirator_script>().enabled)
            {
                StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, false));
                GlobalConstant._KPopened = false;
                // This is assigned through the property rather than the field, so that HideBack
                // starts.
                _currentKP = null;
            }
    }
    void StopBlockirator()
    {
        gameObject.collider2D.enabled = false;
    }
    public IEnumerator ShowBack()
    {
        Show = true;
        SpriteRenderer sr = transform.GetComponent<SpriteRenderer>();
        sr.enabled = true;
        // Alpha rises by twice fixedDeltaTime each frame. At the default 0.02 that is 0.04 a
        // frame, so it passes 0.75 after 19 frames.
        for (float i = 0; i < 0.75f; )
        {
            i += Time.fixedDeltaTime*2;
            sr.color = new Color(255, 255, 255, i);
            yield return null;
        }
    }
    public IEnumerator HideBack()
    {
        Show = false;
        SpriteRenderer sr = transform.GetComponent<SpriteRenderer>();
        // Alpha falls from its current value until it reaches 0.05 or less. The renderer itself
        // stays enabled.
        for (float i = sr.color.a; i > 0.05f; )
        {
            i -= Time.fixedDeltaTime*2;
            sr.color = new Color(255, 255, 255, i);
            yield return null;
        }
    }
}
