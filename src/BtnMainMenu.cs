/*
 * Clicking this object destroys the PlayerCamera object and loads scene index zero.
 */
using UnityEngine;

public class BtnMainMenu : MonoBehaviour
{
    void OnMouseDown(){
        Destroy(GameObject.Find("PlayerCamera"));
        Application.LoadLevel(0);
    }
}
