/*
 * A click while the diary is open adds PreviusOrNext to the current page only if the result stays
 * within 1..AllPage (from page 1, -1 is refused). Hovering toggles its sprite unless
 * BaseDiary.BD.Opened is set.
 */
using UnityEngine;

public class Flipped : MonoBehaviour
{
    public int PreviusOrNext;
    
    void OnMouseDown()
    {
        if (BaseDiary.BD.open && BaseDiary.BD.CurrentPage + PreviusOrNext > 0
            && BaseDiary.BD.CurrentPage + PreviusOrNext <= BaseDiary.BD.AllPage)
        {
            BaseDiary.BD.CurrentPage += PreviusOrNext;
            GetComponent<AudioSource>().Play();
        }
    }
    
    void OnMouseEnter()
    {
        if (!BaseDiary.BD.Opened)
            GetComponent<SpriteRenderer>().enabled = true;
    }
    
    void OnMouseExit()
    {
        if (!BaseDiary.BD.Opened)
            GetComponent<SpriteRenderer>().enabled = false;
    }
}
