/*
 * While the pointer is over this collider, the shared CursorChange state is set; on exit it
 * returns to Default.
 */
using UnityEngine;

public class CursorZone : MonoBehaviour
{
    public CursorChange.StateCursor State;
    void OnMouseEnter()
    {
        CursorChange.Cursor.SC = State;
    }
    void OnMouseExit()
    {
        CursorChange.Cursor.SC = CursorChange.StateCursor.Default;
    }
}
