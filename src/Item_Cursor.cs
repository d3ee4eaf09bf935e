using UnityEngine;

/// <summary>
/// Shows a custom cursor while the pointer is over this object's collider.
/// </summary>
public class Item_Cursor : MonoBehaviour {
    public Texture2D _cursorTexture;

	// Use this for initialization
	void Start () 
    {
	    
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    void OnMouseOver()
    {
        // Disabling this component keeps the default cursor, since mouse callbacks still arrive
        // while it is disabled.
        if (gameObject.GetComponent<Item_Cursor>().enabled)
            Cursor.SetCursor(_cursorTexture, Vector2.zero, CursorMode.Auto);
    }

    void OnMouseExit()
    {
        // Restores the system cursor on exit whether or not the component is enabled.
        Cursor.SetCursor(null, Vector2.zero, CursorMode.Auto);
    }
}
