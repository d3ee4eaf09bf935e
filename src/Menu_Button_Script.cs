using UnityEngine;

public class Menu_Button_Script : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Pauses the game; Continue in the pause menu sets the time scale back to 1.
            Time.timeScale = 0;
            GameObject.Find("PLAYER").GetComponent<Ingame_Menu_Script>().visible1 = true;
        }
    }
}
