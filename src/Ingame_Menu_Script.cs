/*
 * Shows a pause menu window while both ingame and visible1 are set, on an object kept across scene
 * loads; Continue resumes time, Options hands over to MenuOptions and Exit loads scene 1.
 */
using UnityEngine;

public class Ingame_Menu_Script : MonoBehaviour
{

    public bool ingame;
    public bool visible1;
    public Rect InGameMenuWindow = new Rect(150, 30, 150, 170);

    void Awake()
    {
        DontDestroyOnLoad(this);
    }
    void Start()
    {

    }
    void Update()
    {

    }
    void OnGUI()
    {
        GUI.depth = 0;
        if (visible1 && ingame)
            InGameMenuWindow = GUI.Window(0, InGameMenuWindow, FunInGameMenu, "Menu");
    }
    void FunInGameMenu(int windowID)
    {
        if (GUI.Button(new Rect(25, 25, 100, 25), "Continue"))
        {
            visible1 = false;
            Time.timeScale = 1;
        }
        if (GUI.Button(new Rect(25, 75, 100, 25), "Options"))
        {
            MenuOptions.MO.ShowWindow = true;
            visible1 = false;
        }
        if (GUI.Button(new Rect(25, 125, 100, 25), "Exit"))
        {
            // Scene index 1 is loaded after restoring the time scale.
            Time.timeScale = 1;
            Application.LoadLevel(1);
            // The object outlives the scene load, so ingame is cleared to keep the menu shut
            // there.
            ingame = false;
            visible1 = false;
        }
    }
}
