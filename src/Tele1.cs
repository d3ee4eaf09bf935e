/*
 * Places one telescope part. F1 runs on the inherited FirstApply event: it shows this object,
 * hides a07_main_teleskop3 and fades neon1 out. It also sets and saves _tele1 on Telescop_check,
 * which waits until all five flags are set.
 */
using UnityEngine;
using System.Collections;

public class Tele1 : Apply
{
	private void F1 ()

	{
        gameObject.GetComponent<Collider2D>().enabled = false;
        gameObject.GetComponent<SpriteRenderer>().enabled = true;
		CoreGame.SaveProfile.SaveXML(gameObject.name, "ColliderOff", Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML(gameObject.name, "SpriteOn", Application.loadedLevelName);
		gameObject.GetComponent<AudioSource>().Play();
		CoreGame.SaveProfile.SaveXML("a07_main_teleskop3", Application.loadedLevelName);
		GameObject.Find ("a07_main_teleskop3").SetActive (false);
		StartCoroutine ("Z1");
		// Removing Glow1 stops its hover and exit handlers from running on this object.
		Destroy (GetComponent("Glow1"));
		GameObject.Find("neon1").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find ("zKP_teleskop").GetComponent<Telescop_check> ()._tele1 = true;
		CoreGame.SaveProfile.SaveParam ("zKP_teleskop", "Telescop_check", "_tele1", true, Application.loadedLevelName);
	}

	protected override void Start ()
	{
		base.Start ();
		FirstApply += F1;
	}

	private IEnumerator Z1 ()
	{
		SpriteRenderer glowpart = GameObject.Find("neon1").GetComponent<SpriteRenderer>();
		float i = 1f;

		while (i > 0f) {
			// The fade drops by half a unit per second, so it goes from 1 to 0 in about 2 seconds
			// (about 120 frames at 60 fps).
			i -= Time.deltaTime * 0.5f;
			glowpart.color = new Color (i, i, i, i);
			yield return null;
		}

	}
}
