/*
 * Starts a new game on click: creates the save for "Profile_1", raises the Inventory object by 3
 * units and loads scene index 1.
 */
using UnityEngine;
 
public class START : MonoBehaviour {
    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Profile.CurrentName = "Profile_1";
            CoreGame.SaveProfile.CreateAccountSave(Profile.CurrentName);
            Transform t = GameObject.Find("Inventory").transform;
            t.transform.position = new Vector3(t.position.x, t.position.y + 3f, t.position.z);
            Application.LoadLevel(1);
        }
    }
}
