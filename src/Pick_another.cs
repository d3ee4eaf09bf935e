/*
 * A left click on this object destroys the linked visObj.
 */
using UnityEngine;

public class Pick_another : MonoBehaviour
{
    public GameObject visObj;

    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Destroy(visObj);
        }
    }

}
