/*
 * Magnifier pickup that survives scene loads. Clicking it records the position of the object
 * tagged HiddenObject, saves that object's name for the level, hides the system cursor and blocks
 * other interaction. While it is held, each frame measures the cursor's world distance to the
 * target. OnGUI draws the magnifier centred on the cursor, tinted blue when far and red when near.
 */
using static CoreGame;
using UnityEngine;

public class Lupa : MonoBehaviour {
    public Texture2D _lupaTexture;
    public int _lupaWidth = 100;
    public int _lupaHeight = 100;
    public float dist;
    public Vector3 _hidObj;
    public Vector3 _mouPos;

    void Awake()
    {
        DontDestroyOnLoad(this);
    }
	// Use this for initialization
	void Start () 
    {
	    
	}

    void Update()
    {
        if (GlobalConstant._lupeInHand)
        {
            _DistToTarg();
        }
    }
	
    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
        {
            UnityEngine.Debug.Log("asdfgh");
            GameObject HiddObj = GameObject.FindWithTag("HiddenObject");
            gameObject.GetComponent<Lupa>()._hidObj = HiddObj.transform.position;
            SaveProfile.SaveXML(HiddObj.name, Application.loadedLevelName);
            Screen.showCursor = false;
            GlobalConstant._lupeInHand = true;
            GlobalConstant._interfaceNotActive = true;
            GameObject.Find("Blockirator").GetComponent<Collider2D>().enabled = true;
        }
    }

    void OnGUI()
    {
        GUI.depth = 2;
        if (GlobalConstant._lupeInHand)
        {
            // At dist 0 the tint is pure red (1, 0, 0); at dist 1 or more red drops to 0 and blue
            // reaches 1.
            GUI.color = new Color(1 - dist, 0, 0 + dist);
            GUI.DrawTexture(new Rect(Event.current.mousePosition.x - _lupaWidth * 0.5f,
                                Event.current.mousePosition.y - _lupaHeight * 0.5f, 
                                _lupaWidth, _lupaHeight), 
                            _lupaTexture);
        }
    }

    private void _DistToTarg()
    {
        _mouPos = Input.mousePosition;
        // z = 10 is the depth ScreenToWorldPoint uses, placing the point 10 units in front of the
        // camera.
        _mouPos.z = 10f;
        _mouPos = Camera.main.ScreenToWorldPoint(_mouPos);
        // Dividing by 5 means the search ends once the world distance falls below 0.3 units (0.06
        // × 5).
        dist = Vector3.Distance(_hidObj, _mouPos) / 5f;
        if (dist < 0.06f & GlobalConstant._lupeInHand)
        {
            GlobalConstant._lupeInHand = false;
            GlobalConstant._interfaceNotActive = false;
            Screen.showCursor = true;
            GameObject.Find("Blockirator").GetComponent<PolygonCollider2D>().enabled = false;
            GameObject.FindWithTag("HiddenObject").GetComponent<PolygonCollider2D>().enabled = true;
            // Retagging to HINT keeps later FindWithTag("HiddenObject") calls from finding this
            // object again.
            GameObject.FindWithTag("HiddenObject").tag = "HINT";
        }
    }
}
