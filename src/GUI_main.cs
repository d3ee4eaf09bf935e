/*
 * Draws a bottom toolbar of item slots that slides in when the pointer is in the bottom strip and
 * slides out otherwise. Each frame Update mirrors the slot flags, moves the panel offset, decides
 * visibility from the pointer and refills empty slots from itemList. Clicking a filled slot hands
 * its icon to ClickAndApplyScript on the same object and empties the slot. IconsUpdate refills
 * only after InHand is back to 0.
 */
using UnityEngine;
using System.Collections.Generic;

public class GUI_main : MonoBehaviour
{

    float buttonSize;
    public float hidSpeed = 0.1f;
    public bool showPan;
    public Texture2D ico1;
    public Texture2D ico2;
    public Texture2D ico3;
    /// <summary>
    /// Bottom strip in Input.mousePosition space, where the origin is bottom-left: the middle half
    /// of the width and the lowest fifth of the height, sized once when the component is created.
    /// </summary>
    Rect myRect = new Rect(Screen.width * 0.25f, 0, Screen.width * 0.5f, Screen.height * 0.2f);
    /// <summary>
    /// Extra vertical offset as a fraction of screen height: 0 shows the panel fully, and about
    /// 0.18 pushes it below the screen.
    /// </summary>
    float currentY;
    public bool B1;
    public bool B2;
    public bool B3;
    public List<ItemScript> itemList = new List<ItemScript>();
    // Use this for initialization
    void Start()
    {
        buttonSize = 100;
        showPan = false;

    }

    // Update is called once per frame
    void Update()
    {
        B1 = GlobalConstant._button_1;
        B2 = GlobalConstant._button_2;
        B3 = GlobalConstant._button_3;
        CD();
        MouZon();
        IconsUpdate();
    }

    void OnGUI()
    {
        GUI.depth = 1;
        // The area's top is at 0.85 of the height plus currentY, so on an 800 px screen it moves
        // between 680 px and about 824 px.
        GUILayout.BeginArea(new Rect(Screen.width * 0.5f - 400, Screen.height * (0.85f + currentY), 800, Screen.height * 0.2f));
        GUILayout.BeginHorizontal(string.Empty);
        GUILayout.Button("туда", GUILayout.Width(buttonSize * .5f), GUILayout.Height(buttonSize * .5f));
        if (GUILayout.Button(new GUIContent(ico1), GUILayout.Width(buttonSize), GUILayout.Height(buttonSize)))
        { ClickOnButton(ico1, 1); ico1 = null; }
        if (GUILayout.Button(new GUIContent(ico2), GUILayout.Width(buttonSize), GUILayout.Height(buttonSize)))
        { ClickOnButton(ico2, 2); ico2 = null; }
        if (GUILayout.Button(new GUIContent(ico3), GUILayout.Width(buttonSize), GUILayout.Height(buttonSize)))
        { ClickOnButton(ico3, 3); ico3 = null; }
        GUILayout.Button("4", GUILayout.Width(buttonSize), GUILayout.Height(buttonSize));
        GUILayout.Button("5", GUILayout.Width(buttonSize), GUILayout.Height(buttonSize));
        GUILayout.Button("6", GUILayout.Width(buttonSize), GUILayout.Height(buttonSize));
        GUILayout.Button("7", GUILayout.Width(buttonSize), GUILayout.Height(buttonSize));
        GUILayout.EndHorizontal();
        GUILayout.EndArea();
    }
    void CD()
    {
        // The step is fixedDeltaTime * hidSpeed each frame, not scaled by frame time. With 0.02
        // and 0.1 it is 0.002, so hiding takes about 90 frames. Hiding also waits while an item is
        // in hand.
        if (!showPan & currentY <= 0.18f & GlobalConstant.InHand == 0)
        {
            currentY = currentY + (Time.fixedDeltaTime * hidSpeed);
        }
        if (showPan && currentY >= 0f)
        {
            currentY = currentY - (Time.fixedDeltaTime * hidSpeed);
        }
    }
    void MouZon()
    {
        // While _blockAll is set, showPan keeps the last value written, such as the true that
        // ItemScript sets.
        if (!GlobalConstant._blockAll)
        {
            if (myRect.Contains(Input.mousePosition))
            {
                if (!showPan)
                    showPan = true;
            }
            else
                showPan = false;
        }
    }
    void ClickOnButton(Texture2D ButtonToHand, int NumberBut)
    {
        if (ButtonToHand != null)
        {
            Screen.showCursor = false;
            GetComponent<ClickAndApplyScript>().cursorItem = ButtonToHand;
            GetComponent<ClickAndApplyScript>()._showCursor = true;
            GetComponent<ClickAndApplyScript>()._CurNumBut = NumberBut;
            GlobalConstant.InHand = 1;
        }
    }
    void IconsUpdate()
    {
        // Empty slots refill from itemList by index; slots without a matching item stay empty.
        if (ico1 == null & GlobalConstant.InHand == 0 & itemList.Count > 0)
        {
            ico1 = itemList[0]._itemIcon;
            GlobalConstant._button_1 = false;
        }
        if (ico2 == null & GlobalConstant.InHand == 0 & itemList.Count > 1)
        {
            ico2 = itemList[1]._itemIcon;
            GlobalConstant._button_2 = false;
        }
        if (ico3 == null & GlobalConstant.InHand == 0 & itemList.Count > 2)
        {
            ico3 = itemList[2]._itemIcon;
            GlobalConstant._button_3 = false;
        }
    }
}
