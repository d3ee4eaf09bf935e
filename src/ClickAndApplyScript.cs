/*
 * Carries a toolbar icon under the mouse after GUI_main hands it over with a slot number and
 * InHand = 1. The next left press clears InHand, restores the system cursor and writes the icon
 * back into slot _CurNumBut.
 */
using UnityEngine;

public class ClickAndApplyScript : MonoBehaviour
{
    public Vector2 mouse;
    public int _CurNumBut;
    public Texture2D cursorBack;
    public Texture2D cursorItem;
    public bool _showCursor;
    public int w = 100;
    public int h = 100;
    // Use this for initialization
    void Start()
    {
    }

    void Update()
    {
        // Flips y because Input.mousePosition counts from the bottom while GUI rects count from
        // the top.
        mouse = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);

        Click1();
    }
    void OnGUI()
    {
        GUI.depth = 0;
        if (_showCursor)
        {
            GUI.DrawTexture(new Rect(mouse.x - w / 2f, mouse.y - (h / 2f), w, h), cursorBack);
            // With w = 100 the icon starts 66.7 px left of the pointer and the back plate 50 px,
            // so the icon sits up and to the left.
            GUI.DrawTexture(new Rect(mouse.x - w/1.5f, mouse.y - (h/1.5f), w, h), cursorItem);
        }


    }
    void Click1()
    {
        if (Input.GetMouseButtonDown(0) & GlobalConstant.InHand == 1)
        {
            _showCursor = false;
            Screen.showCursor=true;
            GlobalConstant.InHand = 0;
            if (_CurNumBut == 1) GetComponent<GUI_main>().ico1 = cursorItem;
            if (_CurNumBut == 2) GetComponent<GUI_main>().ico2 = cursorItem;
            if (_CurNumBut == 3) GetComponent<GUI_main>().ico3 = cursorItem;
        }
    }
}
