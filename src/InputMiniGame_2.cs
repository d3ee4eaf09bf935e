/*
 * A click loads MI_2, adds Game_camera_02 to the main camera and names it in RemoveComp of
 * "Previus".
 */
using UnityEngine;

public class InputMiniGame_2 : MonoBehaviour {
	void OnMouseDown()
	{
		Application.LoadLevel("MI_2");
		Camera.main.gameObject.AddComponent<Game_camera_02>();
		GameObject.Find("Previus").GetComponent<PreviousScenes>().RemoveComp = "Game_camera_02";
	}
}
