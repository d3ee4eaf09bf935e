/*
 * A left click here enables the FullBlock collider, writes the opened state to the save profile
 * and plays open_karet on kareta. Z1 then runs from AnimatorEdit.OnClicked: it disables FullBlock,
 * enables the i13_tyflya collider and swaps the state_dverca1 sprite for state_dverca2.
 */
using UnityEngine;

public class Click_kareta : MonoBehaviour {

    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
        {
            GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
            GameObject.Find("zClick_careta").GetComponent<Collider2D>().enabled = false;
            // The saves come before the animation starts, so the stored state already describes
            // the end result while open_karet plays.
            CoreGame.SaveProfile.SaveXML("zClick_careta", Application.loadedLevelName);

            CoreGame.SaveProfile.SaveXML("i13_tyflya", "Collider", Application.loadedLevelName);

            CoreGame.SaveProfile.SaveXML("state_dverca1", Application.loadedLevelName);
            CoreGame.SaveProfile.SaveXML("state_dverca2", "SpriteOn", Application.loadedLevelName);

            CoreGame.SaveProfile.SaveAnimationState("kareta", "state_open_keret", Application.loadedLevelName);

            AnimatorEdit.OnClicked += Z1;
            StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("kareta").transform, "open_karet"));
        }
    }

    void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        // Z1 removes itself from the event here so that later OnClicked raises do not run it
        // again.
        AnimatorEdit.OnClicked -= Z1;

        GameObject.Find("i13_tyflya").GetComponent<Collider2D>().enabled = true;

        GameObject.Find("state_dverca1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("state_dverca2").GetComponent<SpriteRenderer>().enabled = true;
    }
}
