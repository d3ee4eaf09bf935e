/*
 * Swaps the sprite among Normal, Hover and Active as the mouse enters, leaves or clicks. A click
 * while hovered also starts CoreGame.WPI.Move, which flies the picked item into the panel, but
 * only if an item is shown and no move is running yet.
 */
using UnityEngine;

public class BtnWindowIco : MonoBehaviour
{
    public Sprite Normal;
    public Sprite Active;
    public Sprite Hover;
    bool onMouse;
    void OnMouseDown()
    {
        if (onMouse)
        {
            GetComponent<SpriteRenderer>().sprite = Active;
            if ((CoreGame.WPI.item != null) && !(WindowPickItem.moveItem))
            {
                StartCoroutine(CoreGame.WPI.Move());
            }
        }
    }
    void OnMouseEnter()
    {
        onMouse = true;
        GetComponent<SpriteRenderer>().sprite = Hover; 
    }
    void OnMouseExit()
    {
        onMouse = false;
        GetComponent<SpriteRenderer>().sprite = Normal;  
    }
    }
