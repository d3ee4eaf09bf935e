using UnityEngine;
using System.Collections;
using System.Reflection.Emit;
using System.Collections.Generic;
using System;
using Type = System.Type;
using Reflection = System.Reflection;
using Collections = System.Collections;

public class PlayClip : MonoBehaviour {
	public int SizeX;
	public int SizeY;
	public int PosX;
	public int PosY;
	public int currentWidth;
	public int currentHeight;
	public MovieTexture Clip;
	public MovieTexture Alpha;								//Проигрываемый цветной клип
	bool playing;											//играет ли?
	bool stoping;
	public Action EventFinishMovie;
	public bool loop;

	public static PlayClip movie;
	public bool Focus = true;								//Состояние фокуса

	/// <summary>
	/// Plays a colour clip with a separate alpha clip once, then hides the plane and raises
	/// EventFinishMovie once.
	/// </summary>
	IEnumerator play(){
		renderer.GetComponent<MeshRenderer>().enabled = true;													//Активация плейна для проигрывания фильма
		renderer.material.mainTexture = Clip;
		renderer.material.SetTexture("_MainTex", Clip);
		renderer.material.SetTexture("_AlphaTex", Alpha);
		GetComponent<AudioSource>().enabled = true;												//Разрешение для воспроизведения фильма
		GetComponent<AudioSource>().Play();

		Clip.Play();
		Alpha.Play();															//Проигрывание фильма
		playing = true;															//Флаг начала проигрывания фильма

		yield return null;
		// Both clips start together; only Clip is polled for the end, and Alpha is stopped with
		// it.
		while(Clip.isPlaying || !Focus){														//Пока играет фильм и он в фокусе проигрыша
			yield return null;
		}

		Clip.Stop();
		Alpha.Stop();
		playing = false;														//Конец проигрывания фильма

		GetComponent<AudioSource>().enabled = false;
		renderer.GetComponent<MeshRenderer>().enabled = false;													//Запрет на использование плейна с фильмом

			if(EventFinishMovie != null){										//Проверка на наличие подключённого события
				EventFinishMovie();												//Запуск события
				EventFinishMovie = null;
			}
	}

	public void Play(){
		movie = this;																								//Ссылка на фильм
		StartCoroutine("play");																						//Запуск проигрывания фильма
	}

	/// <summary>
	/// With loop set, the clip starts on its own and repeats without sound.
	/// </summary>
	void Start(){
		if(loop){
			Loop();
		}
	}

	public void Loop(){
		renderer.GetComponent<MeshRenderer>().enabled = true;
		movie = this;
		renderer.material.mainTexture = Clip;
		renderer.material.SetTexture("_MainTex", Clip);
		renderer.material.SetTexture("_AlphaTex", Alpha);
		Clip.Play();
		Alpha.Play();
		StartCoroutine(loops());
	}

	IEnumerator loops(){
		yield return null;
		while(Clip.isPlaying || !Focus){														//Пока играет фильм и он в фокусе проигрыша
			yield return null;
		}

		// loop is checked after each pass, so clearing it lets the current pass finish, hide the
		// plane and raise the finish event.
		if(loop){
			Clip.Stop();
			Alpha.Stop();
			Clip.Play();
			Alpha.Play();
			StartCoroutine(loops());
		}
		else{

			renderer.GetComponent<MeshRenderer>().enabled = false;

			if(EventFinishMovie != null){										//Проверка на наличие подключённого события
				EventFinishMovie();												//Запуск события
				EventFinishMovie = null;
			}
		}
	}

	[ContextMenu("Positioning")]
	void Positioning() {
		// Scales by the share of a 1366x768 reference layout; for example SizeX 683 halves the x
		// scale. The y scale is set to 0.
		transform.localScale = new Vector3(transform.localScale.x * SizeX / 1366f, 0, transform.localScale.z * SizeY / 768f);
		// PosY is measured from the top, so it is flipped against currentHeight before conversion
		// to world space.
		transform.position = FindObjectOfType<Camera>().ScreenToWorldPoint(new Vector3((PosX + SizeX / 2) * (float)currentWidth / 1366f, currentHeight - (PosY + SizeY / 2) * (currentHeight / 768f), 0));
		}
}
