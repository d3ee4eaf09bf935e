/*
 * Ends the game: it marks the current profile as completed in PlayerPrefs, loads the MainMenu
 * scene asynchronously, then shows the credits window instead of the main menu and destroys
 * itself.
 */
using UnityEngine;
using System.Collections;

public class CompliteGame : MonoBehaviour {

	public CompliteGame() { }

	public void Complite () 
	{
		// Kept across the scene load so the coroutine can finish after the scene changes.
		DontDestroyOnLoad (this);
		StartCoroutine (LoadLevelAs ());
	}

	IEnumerator LoadLevelAs()
	{
		GameObject g = GameObject.Find ("PlayerCamera");
		Debug.LogError ("LOAD");


		// set 'bool' compliteGame value to 'TRUE'
		PlayerPrefs.SetInt (Profile.CurrentName + "_CompliteGame", 1);


		Destroy (g.GetComponent<CoreGame>());
		AsyncOperation async = Application.LoadLevelAsync ("MainMenu");

		while (!async.isDone) 
		{
			Debug.Log(async.progress);
			yield return null;
		}
		yield return new WaitForSeconds (0.4f);
		MainMenu.MM.ShowWindow = false;
		MenuCredits.MC.ShowWindow = true;
		Debug.Log ("Loading complete");
		Destroy (this);
	}
}
