/*
 * Starts the Movies clip on load, and pauses or resumes the current movie texture as the
 * application loses or regains focus.
 */
using UnityEngine;

public class TestMovie : MonoBehaviour {

	void Start () {
		GameObject.Find("Movies").GetComponent<Movie>().Play();
	}
	
	void Update () {
	
	}

	void OnApplicationFocus(bool focusStatus){
		if(!focusStatus)
			if(Movie.movie != null && Movie.movie.MT != null && Movie.movie.MT.isPlaying)
			Movie.movie.MT.Pause();						//Пауза проигранной видео

		if(focusStatus && Movie.movie != null && Movie.movie.MT != null && Movie.movie.MT.isReadyToPlay)
			Movie.movie.MT.Play();						//Продолжение проигранной видео
	}
}
