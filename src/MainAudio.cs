/*
 * Plays menu music in the MainMenu scene; in other scenes, after a random silence of 20 to 29
 * seconds, it moves on to the next clip in audioClips.
 */
using UnityEngine;

public class MainAudio : MonoBehaviour 
{
	public AudioClip MenuClip;
	public System.Collections.Generic.List<AudioClip> audioClips;
	public AudioSource audioSource;
	private static MainAudio ma;
	private float delta;
	public bool Start;

	private float time = 20.0f;

	/// <summary>
	/// Falls back to searching the scene when no instance has been stored yet.
	/// </summary>
	public static MainAudio MA
	{
		get
		{
			if (!ma)
			{
				ma = FindObjectOfType(typeof(MainAudio)) as MainAudio;
				return ma;
			} else
			{
				return ma;
			}
		}
		set
		{
			ma = value;
		}
	}

	void Awake()
	{
		MA = this;
		audioSource = gameObject.GetComponent<AudioSource>();

		audioSource.ignoreListenerPause = true;

		// Update does not run until something enables the component again.
		MA.enabled = false;
	}

	void Update()
	{
		if (Application.loadedLevelName == "MainMenu" && audioSource.clip != MenuClip)
		{
			audioSource.clip = MenuClip;
			audioSource.Play();
		}

		if (Application.loadedLevelName == "MainMenu" && !audioSource.isPlaying)
		{
			audioSource.Play();
		}

		// ignoreListenerPause, set in Awake, lets this source play while the listener is paused.
		if (AudioListener.pause && !audioSource.isPlaying && delta == 0)
		{

			audioSource.Play();
		}

		// delta counts silent seconds, and only while no Movie is set.
		if (Application.loadedLevelName != "MainMenu" && !audioSource.isPlaying && Movie.movie == null)
		{
			delta += Time.deltaTime;
			if (delta > time)
			{
				delta = 0;
				time = Random.Range(20, 30);
				NextTrack();
			}
		}
	}

	public bool NextTrack()
	{
		// Stops one short of the end so that i + 1 stays valid; a clip that is last or not listed
		// falls through to index 0, e.g. with three clips the third wraps to the first.
		for (int i = 0; i < audioClips.Count - 1; i++ )
		{
			if (audioSource.clip == audioClips[i])
			{
				audioSource.clip = audioClips[i + 1];
				audioSource.Play();
				return true;
			}
		}
		audioSource.clip = audioClips[0];
		audioSource.Play();
		return true;
	}
}
