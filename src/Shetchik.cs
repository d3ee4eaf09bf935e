using UnityEngine;
using System.Collections;

/// <summary>
/// Sits on the drawing background; each click here counts as a miss.
/// </summary>
public class Shetchik:MonoBehaviour {
	void OnMouseDown()
	{
		if (GlobalConstant.Game_3)
		{
			StartCoroutine(showFail());
			StartCoroutine(countFail());
            Game_03_Camera.GC.audioComponent.clip = Game_03_Camera.GC.soundNo;
            Game_03_Camera.GC.audioComponent.Play();
		}
	}
	/// <summary>
	/// Плюсик/минусик на 0,5 секунд
	/// </summary>
	/// <returns>The fail.</returns>
	IEnumerator showFail()
	{
		Vector3 mp = Input.mousePosition;
		// Shows a cross at the click point at depth 3 for half a second, then moves it far out of
		// view.
		GameObject.Find("krestik").transform.position = Camera.main.ScreenToWorldPoint(new Vector3(mp.x, mp.y, 3));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("krestik").transform.position = new Vector3(100, 100, -3);
	}
	/// <summary>
	/// Подсчет промахов
	/// </summary>
	/// <returns>The fail.</returns>
	IEnumerator countFail()
	{
		float time = 0;
		// Checked at the click only: the first miss sets WaitClick; a miss while it is set adds one
		// and ends. After about 3 s the first miss's window closes and the streak resets.
		while (time < 3)
		{
			if (time == 0 && Camera.main.GetComponent<Game_03_Camera>().WaitClick)
			{
				Camera.main.GetComponent<Game_03_Camera>().CountFailClick++;
				yield break;
			}
			else if (time == 0)
			{
				Camera.main.GetComponent<Game_03_Camera>().WaitClick = true;
				Camera.main.GetComponent<Game_03_Camera>().CountFailClick++;
			}
			time += Time.deltaTime;
			yield return null;
		}
		Camera.main.GetComponent<Game_03_Camera>().WaitClick = false;
		Camera.main.GetComponent<Game_03_Camera>().CountFailClick=0;
	}
}
