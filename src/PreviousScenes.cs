/*
 * Clicking this object leads back to the previous scene. It closes any open KP and picks the
 * target name, with HOG_STARTER overriding LoadScenes on Background. LoadBlock then fades to
 * black, cleans up hidden-object state and loads that level.
 */
using UnityEngine;
using System.Collections;

public class PreviousScenes : MonoBehaviour {

	public string RemoveComp;

    void Start()
    {

    }

	void Update ()
	{

	}

	void OnMouseEnter ()
	{

	}

	void OnMouseExit ()
	{

	}

	public void OnMouseDown ()
    {
        if (GlobalConstant.currentOpenedKP != null)
        {
            KP_action.currKP.KP_nowClose(GlobalConstant.currentOpenedKP);
        }

		// The collider is disabled first so repeated clicks cannot start a second fade.
		gameObject.GetComponent<Collider2D> ().enabled = false;

        string NameScene = string.Empty;

        if (GameObject.Find("Background").GetComponent<LoadScenes>() != null)
            NameScene = GameObject.Find("Background").GetComponent<LoadScenes>().PreviousScenes;

        if (Object.FindObjectOfType(typeof(HOG_STARTER)) != null)
        {
            NameScene = GameObject.Find("Background").GetComponent<HOG_STARTER>().PreviousScenes;
            CoreGame.player.itemInHand = string.Empty;
        }

        // The levels named scene and scene01 never navigate back, and neither does an empty
        // target.
        if (Application.loadedLevelName != "scene" && Application.loadedLevelName != "scene01" && NameScene != string.Empty)
            StartCoroutine("LoadBlock");
    }

	IEnumerator LoadBlock ()
	{
        foreach (AnimationObject ao in Object.FindObjectsOfType<AnimationObject>())
            if (ao != null && ao.Delete)
                GameObject.Destroy(ao.gameObject);

		SpriteRenderer sr = GameObject.Find ("FullBlock").GetComponent<SpriteRenderer> ();
        GUIHog gh = Object.FindObjectOfType<GUIHog>();
        // In a hidden-object scene, the HOG hint finder is swapped for the plain FindHint and the
        // text fade-out starts. The map and diary events are also cleared.
        if (gh != null)
        {
            FindHint_HOG t = Object.FindObjectOfType(typeof(FindHint_HOG)) as FindHint_HOG;
            t.gameObject.AddComponent<FindHint>();
            GameObject.Destroy(t);
            StartCoroutine(gh.AlphaTextExit());          
            OpenMap.OpenEvent = null;
            CloseMap.CloseEvent = null;
            OpenDiary.OpenEvent = null;
            CloseDiary.CloseEvent = null;
        }
		float alpha = 0;
		// Alpha rises by 2·deltaTime per frame, so the fade takes about half a second.
		while (alpha < 1)
		{
			alpha += Time.deltaTime * 2f;
			sr.color = new Color(alpha, alpha, alpha, alpha);
			yield return null;
		}

		// The opaque blocker now catches clicks until the new level loads.
		GameObject.Find ("FullBlock").GetComponent<Collider2D> ().enabled = true;

        string NameScenes = string.Empty;
        // Without LoadScenes on Background, GetComponent returns null and the property read
        // throws. The catch handles the hidden-object case: it restores the panel, removes GUIHog
        // and reads the target from HOG_STARTER.
        try
        {
            NameScenes = GameObject.Find("Background").GetComponent<LoadScenes>().PreviousScenes;
            if (Camera.main.GetComponent(RemoveComp) != null)
            {
                Destroy(Camera.main.GetComponent(RemoveComp));
                RemoveComp = string.Empty;
            }
        }
        catch
        {
            GUI_Panel.gp.ShowPanel();
            GameObject.Destroy(Camera.main.GetComponent<GUIHog>());
            GameObject.Find("Blockirator").GetComponent<PolygonCollider2D>().enabled = false;
            NameScenes = GameObject.Find("Background").GetComponent<HOG_STARTER>().PreviousScenes;
        }
        if (NameScenes != string.Empty)
        {
            // CurrentLocation is set before LoadLevel so the next scene finds it.
            GlobalMap.GM.CurrentLocation = GlobalMap.GM.GetLocations(NameScenes);
            Application.LoadLevel(NameScenes);
        }
	}
}
