/*
 * Shows a05_door_bar while the pointer is over the object and hides it on exit, unless the object
 * has been clicked. After a click the bar stays shown.
 */
using UnityEngine;

public class Door_over_05 : MonoBehaviour {

    /// <summary>
    /// Подверя элемента выхода, чтобы при неправильных действиях не скрывался выход.
    /// </summary>
    private bool click = false;   

    void OnMouseEnter()
    {
        GameObject.Find("zona_06").GetComponent<AudioSource>().Play();
    }
    void OnMouseOver()
    {
        GameObject.Find("a05_door_bar").GetComponent<SpriteRenderer>().enabled = true;
    }
    void OnMouseExit()
    {
        if (!click)
        {
            GameObject.Find("a05_door_bar").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("a05_door_bar").GetComponent<AudioSource>().Play();
        }
    }

    void OnMouseDown()
    {
        GameObject.Find("a05_door_bar").GetComponent<SpriteRenderer>().enabled = true;
        // Once set, click is never cleared, so every later OnMouseExit skips hiding the bar and
        // playing its sound.
        click = true;
    }
}
