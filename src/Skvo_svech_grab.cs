/*
 * On each left click, plays state_skvorecnjk_empty on skvorechnik and saves that state under the
 * loaded scene name.
 */
using UnityEngine;

public class Skvo_svech_grab : MonoBehaviour {
    
    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
        {
            StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("skvorechnik").transform, "state_skvorecnjk_empty"));
            CoreGame.SaveProfile.SaveAnimationState("skvorechnik", "state_skvorecnjk_empty", Application.loadedLevelName);
        }
    }
}
