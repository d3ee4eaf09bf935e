/*
 * A click loads the NameGame scene and passes the game name, main object and part count to an
 * OnCamera component added to the main camera. It also sets RemoveComp on Previus's PreviousScenes
 * to that component's name.
 */
using UnityEngine;

public class InputMiniGame : MonoBehaviour
{
    public int CountPartImage;
    public string NameGame;
    public string MainObject;
    
    void OnMouseDown()
    {
        Application.LoadLevel(NameGame);
        OnCamera onCam = Camera.main.gameObject.AddComponent("OnCamera") as OnCamera;
        onCam.nameGame = this.NameGame;
        onCam.nameMain = this.MainObject;
        onCam.Count = this.CountPartImage;
        GameObject.Find("Previus").GetComponent<PreviousScenes>().RemoveComp = "OnCamera";
    }
}
