using UnityEngine;
using System.Collections;

/// <summary>
/// Скрипт для поддержки фильмов
/// Не даёт фильму играть при потере фокуса в игре
/// </summary>

public class Movie : MonoBehaviour {
	public MovieTexture MT;									//Проигрываемый клип
	public AudioSource audio;
	public bool Focus = true;								//Состояние фокуса
	public bool playing;									//проигрывается клип?
	bool stoping;											//фильм останавливается?
	public WindowPickItem.CloseMove EventFinishMovie;		//Событие на остановку фильма
	string text;											//Текст

	public static Movie movie;

	/// <summary>
	/// Runs one cutscene: pauses every other audio source, blocks clicks on the field through
	/// FullBlock, waits for the end, then restores everything.
	/// </summary>
	IEnumerator play(){
		text = CoreGame.WRX.GetStringByID("skip_id");															//Чтение строки
		renderer.GetComponent<MeshRenderer>().enabled = true;													//Активация плейна для проигрывания фильма
		audio = renderer.GetComponent<AudioSource>();															//Звук к фильму

		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;		//Активация коллайдера фона игрового поля
		// Collected before the movie's own source plays, so it includes that source too; it is
		// re-played after the pause loop below.
		object[] AS = FindObjectsOfType(typeof(AudioSource));
		MainAudio.MA.audioSource.Stop();
		MainAudio.MA.enabled = false;
		renderer.material.mainTexture = MT;																		//Присоединение текстуры фильма
		audio.enabled = true;												//Разрешение для воспроизведения фильма
		audio.Play();

		MT.Play();																//Проигрывание фильма
		playing = true;															//Флаг начала проигрывания фильма

		// Waits one frame before pausing the other sources.
		yield return null;
		foreach(AudioSource source in AS){
			if(source != null)
			source.Pause();
		}
		audio.Play();															//Проигрывание фильма
		// Also keeps waiting while focus is lost, so a paused movie is not taken as finished.
		while(MT.isPlaying || !Focus){											//Пока играет фильм и он в фокусе проигрыша
			yield return null;
		}

		playing = false;														//Конец проигрывания фильма
		foreach(AudioSource source in AS){
			if(source != null){
			source.enabled = true;
			source.UnPause();
			}
		}
		audio.enabled = false;

		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;	//Запрет на использование плейна с фильмом
		// When the skip button was used, OnGUI has already hidden the plane, saved and raised the
		// finish event, so they are not repeated here.
		if(!stoping){
			renderer.GetComponent<MeshRenderer>().enabled = false;
			CoreGame.SaveProfile.SaveXML(transform.name, Application.loadedLevelName);

			if(EventFinishMovie != null){										//Проверка на наличие подключённого события
				EventFinishMovie();												//Запуск события
				// Handlers are dropped after one call, so each subscription fires once only.
				EventFinishMovie = null;
			}
		}

		// The static reference is cleared even after a skip, so the focus handler no longer finds
		// this movie.
		movie = null;

		MainAudio.MA.enabled = true;
		MainAudio.MA.audioSource.Play();
	}

	public void Play(){
		movie = this;																								//Ссылка на фильм
		if(movie != null){
			StartCoroutine("play");																					//Запуск проигрывания фильма
		}
	}

	void OnGUI(){
		if(playing){
			// The button is 110x30 and sits 10 px from the top-right corner of the screen.
			if (GUI.Button(new Rect(Screen.width - 120, 10, 110, 30), text, CoreGame.gameStyle.TextStyle)){			//Кнопка для остановки проигрывания фильма
				stoping = true;
				CoreGame.SaveProfile.SaveXML(transform.name, Application.loadedLevelName);
				renderer.GetComponent<MeshRenderer>().enabled = false;
				MT.Stop();
				playing = false;

				if(EventFinishMovie != null){
					EventFinishMovie();
					EventFinishMovie = null;
				}
			}
		}
	}
}
