/*
 * Draws a 645x146 bar texture at the bottom centre of the screen, shifted down by _moveY. It also
 * draws three 60x60 buttons that only write log messages.
 */
using UnityEngine;

public class GUInew : MonoBehaviour
{
    public Texture2D _GUItexture;
    public float _moveY;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnGUI()
    {

        // The x position is half the screen width minus 322. On a 1024-wide screen the bar starts
        // at x 190.
        GUI.DrawTexture(new Rect(Screen.width * 0.5f - 322, Screen.height - 146 + _moveY, 645, 146), _GUItexture);
        // The buttons sit 75 px apart, starting 250 px left of the screen centre.
        if (GUI.Button(new Rect(Screen.width * 0.5f - 250, Screen.height - 75, 60, 60), "1"))
        {
            Debug.Log("1111");
        }
        if (GUI.Button(new Rect(Screen.width * 0.5f - 175, Screen.height - 75, 60, 60), "2"))
        {
            Debug.Log("2222222222");
        }
        if (GUI.Button(new Rect(Screen.width * 0.5f - 100, Screen.height - 75, 60, 60), "3"))
        {
            Debug.Log("1133333333333331");
        }
    }
}
