/*
 * Shows a picked-up item in a centered window, then slides its icon toward a toolbar slot. A mouse
 * press on the item blocks pointer-driven panel hiding, hides the item, opens the panel and claims
 * the first free slot. After half a second, the next left press starts the slide toward that
 * slot's coordinates.
 */
using UnityEngine;

public class ItemScript : MonoBehaviour
{

    public string _itemName;
    public int _itemID;
    public Texture2D _itemIcon;
    public bool _showItemWindow;
    /// <summary>
    /// PosX and PosY use a bottom-left origin; OnGUI flips PosY when drawing.
    /// </summary>
    public float PosX,PosY, PosX_fin_1, PosY_fin_1; 
    public bool _start;
    public bool _stopFun = true;


    void Start()
    {
        PosX = Screen.width * 0.5f;
        PosY = Screen.height * 0.5f;
        _start = false;

    }

    void Update()
    {
        MoveToBut();
        if (Input.GetMouseButtonDown(0) & !_stopFun)
        {
            _start = true;
            _stopFun = true;
        }

    }
    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0)) WindItem();
    }
    void WindItem()
    {
        GlobalConstant._blockAll = true;
        _showItemWindow = true;
        GetComponent<Collider2D>().enabled = false;
        GetComponent<Renderer>().enabled = false;
        GameObject.Find("Camera").GetComponent<GUI_main>().showPan = true;
        // Slots are tried in the order 1, 2, 3; if all three are taken, _butNum keeps its previous
        // value.
        if (!GlobalConstant._button_1) { GlobalConstant._butNum = 1; GlobalConstant._button_1 = true; }
        else if (!GlobalConstant._button_2) { GlobalConstant._butNum = 2; GlobalConstant._button_2 = true; }
        else if (!GlobalConstant._button_3) { GlobalConstant._butNum = 3; GlobalConstant._button_3 = true; }
        // Presses are ignored until DelayTime clears _stopFun, so the opening click cannot also
        // start the slide.
        Invoke("DelayTime", 0.5f);

    }
    void WindToButton()
    {
        _showItemWindow = false;
        // Adding the item to itemList lets GUI_main.IconsUpdate show its icon in the slot that
        // matches its list index.
        GameObject.Find("Camera").GetComponent<GUI_main>().itemList.Add(this);
        gameObject.SetActive(false);
        GameObject.Find("Camera").GetComponent<GUI_main>().showPan = false;
        GlobalConstant._blockAll = false;
    }
    void OnGUI()
    {
        GUI.depth = 0;
        if (_showItemWindow)
        {
            // The box is a centered square with a side of 0.2 of the screen width; on a 1000 x 800
            // screen it sits at (400, 300) with a side of 200.
            GUI.Box(new Rect(Screen.width * 0.5f - (Screen.width * 0.1f), Screen.height * 0.5f - (Screen.width * 0.1f), Screen.width * 0.2f, Screen.width * 0.2f), new GUIContent(_itemName));
            GUI.DrawTexture(new Rect(PosX, Screen.height - PosY, 100, 100), _itemIcon);
        }
    }
    void DelayTime()
    { _stopFun = false; }
    void MoveToBut()
    {
        if (_start & PosX > 0.01f & GlobalConstant._butNum == 1)
        {
            // The lerp factor 5 * fixedDeltaTime is 0.1 at 0.02, so each frame covers a tenth of
            // the remaining distance.
            PosX = Mathf.Lerp(PosX, GlobalConstant._button_1_coor.x, 5f * Time.fixedDeltaTime);
            PosY = Mathf.Lerp(PosY, GlobalConstant._button_1_coor.y, 5f * Time.fixedDeltaTime);
        }
        else if (_start & PosX > 0.01f & GlobalConstant._butNum == 2)
        {
            PosX = Mathf.Lerp(PosX, GlobalConstant._button_2_coor.x, 5f * Time.fixedDeltaTime);
            PosY = Mathf.Lerp(PosY, GlobalConstant._button_2_coor.y, 5f * Time.fixedDeltaTime);
        }
        else if (_start & PosX > 0.01f & GlobalConstant._butNum == 3)
        {
            PosX = Mathf.Lerp(PosX, GlobalConstant._button_3_coor.x, 5f * Time.fixedDeltaTime);
            PosY = Mathf.Lerp(PosY, GlobalConstant._button_3_coor.y, 5f * Time.fixedDeltaTime);
        }

    }
}
