/*
 * Places the fourth telescope part. F1 runs on the inherited FirstApply event: it shows this
 * object, hides a07_main_teleskop2, fades neon4 out and sets and saves _tele4 on Telescop_check.
 */
using UnityEngine;
using System.Collections;

public class Tele4 : Apply
{
	private void F1 ()

	{
        gameObject.GetComponent<Collider2D>().enabled = false;
        gameObject.GetComponent<SpriteRenderer>().enabled = true;
		CoreGame.SaveProfile.SaveXML(gameObject.name, "ColliderOff", Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML(gameObject.name, "SpriteOn", Application.loadedLevelName);
		gameObject.GetComponent<AudioSource>().Play();
		CoreGame.SaveProfile.SaveXML("a07_main_teleskop2", Application.loadedLevelName);
		GameObject.Find ("a07_main_teleskop2").SetActive (false);
		StartCoroutine ("Z1");
		// Removing Glow1 stops its hover handlers from toggling the highlight after the part is
		// placed.
		Destroy (GetComponent("Glow1"));
		GameObject.Find("neon4").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find ("zKP_teleskop").GetComponent<Telescop_check> ()._tele4 = true;
		CoreGame.SaveProfile.SaveParam ("zKP_teleskop", "Telescop_check", "_tele4", true, Application.loadedLevelName);
	}

	protected override void Start ()
	{
		base.Start ();
		FirstApply += F1;
	}

	private IEnumerator Z1 ()
	{
		SpriteRenderer glowpart = GameObject.Find("neon4").GetComponent<SpriteRenderer>();
		float i = 1f;

		while (i > 0f) {
			// All four color channels share i, so the sprite darkens and turns transparent
			// together over about 2 seconds.
			i -= Time.deltaTime * 0.5f;
			glowpart.color = new Color (i, i, i, i);
			yield return null;
		}

	}
}
