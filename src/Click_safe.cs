/*
 * A left click on the safe disables its rotate zone and shows the opened safe at once, with no
 * animation or callback. Each visual change is paired with a SaveXML call for the same object, so
 * the save profile holds the same opened layout that the scene shows.
 */
using UnityEngine;

public class Click_safe : MonoBehaviour {

    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Disabling zSafe_rotate's collider stops further mouse-down events on that object.
            GameObject.Find("zSafe_rotate").GetComponent<Collider2D>().enabled = false;
            CoreGame.SaveProfile.SaveXML("zSafe_rotate", Application.loadedLevelName);
            
            // The axe and the bulb each get an enabled collider and a visible sprite. These are
            // saved under the "Collider" and "SpriteOn" flags that match those two components.
            GameObject.Find("i12_axe").GetComponent<Collider2D>().enabled = true;
            GameObject.Find("i12_axe").GetComponent<SpriteRenderer>().enabled = true;
            CoreGame.SaveProfile.SaveXML("i12_axe", "Collider", Application.loadedLevelName);
            CoreGame.SaveProfile.SaveXML("i12_axe", "SpriteOn", Application.loadedLevelName);
            
            GameObject.Find("i12_bulb4").GetComponent<Collider2D>().enabled = true;
            GameObject.Find("i12_bulb4").GetComponent<SpriteRenderer>().enabled = true;
            CoreGame.SaveProfile.SaveXML("i12_bulb4", "Collider", Application.loadedLevelName);
            CoreGame.SaveProfile.SaveXML("i12_bulb4", "SpriteOn", Application.loadedLevelName);

            GameObject.Find("safe_open").GetComponent<SpriteRenderer>().enabled = true;
            CoreGame.SaveProfile.SaveXML("safe_open", "SpriteOn", Application.loadedLevelName);
            GameObject.Find("a12_axemain").GetComponent<SpriteRenderer>().enabled = true;
            CoreGame.SaveProfile.SaveXML("a12_axemain", "SpriteOn", Application.loadedLevelName);
            GameObject.Find("a12_bulbmain").GetComponent<SpriteRenderer>().enabled = true;
            CoreGame.SaveProfile.SaveXML("a12_bulbmain", "SpriteOn", Application.loadedLevelName);
            GameObject.Find("a12_mainseif").GetComponent<SpriteRenderer>().enabled = true;
            CoreGame.SaveProfile.SaveXML("a12_mainseif", "SpriteOn", Application.loadedLevelName);
        }
    }
}
