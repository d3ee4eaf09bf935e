/*
 * Calls the pick subscribers on a mouse press, then drops them, so each subscription fires once.
 */
using UnityEngine;

public class EventPick : MonoBehaviour
{
    public delegate void Action();
    public event Action pick;

    public void OnMouseDown()
    {
        if (pick != null)
        {
            pick();
            pick = null;
        }
    }
}
