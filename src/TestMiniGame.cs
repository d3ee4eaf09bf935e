/*
 * Selects OnCamera's puzzle pieces by click. It writes the static target1 and target2 that
 * OnCamera.Update watches. Clicks and hover work only while Game_1 runs, the puzzle is unsolved
 * and no swap is moving.
 */
using UnityEngine;

public class TestMiniGame : MonoBehaviour 
{
  void OnMouseEnter()
  {
    if (OnCamera.Complete == false && GlobalConstant.Game_1 && OnCamera.move == false)
      transform.GetComponent<SpriteRenderer>().material.SetColor("_TintColor", new Color(0.6f, 0.6f, 0.6f, 1f));
  }
  void OnMouseDown()
  {
    if (GlobalConstant.Game_1 && OnCamera.Complete == false && OnCamera.move == false)
    {
      transform.GetComponent<SpriteRenderer>().material.SetColor("_TintColor", new Color(0.8f, 0.8f, 0.8f, 1f));
      OnCamera.OC.audioComponent.clip = OnCamera.OC.soundSelect;
      OnCamera.OC.audioComponent.Play();
      // The first click selects this piece, and clicking it again clears the selection.
      if (OnCamera.target1 == null && OnCamera.move == false && OnCamera.Complete == false)
      {
        OnCamera.target1 = transform;
        OnCamera.posTarget1 = transform.position;
      }
      else
        if (transform == OnCamera.target1 && OnCamera.move == false)
          OnCamera.target1 = null;
        else if (OnCamera.move == false)
        {
          // Any other piece becomes target2. Unlike the row test for the second puzzle, any two
          // pieces can swap here, and Update starts the swap on its next frame.
          OnCamera.target2 = transform;
          OnCamera.posTarget2 = transform.position;
        }
    }
  }
  void OnMouseExit()
  {
    // Selected pieces keep their tint, and all others return to the dark default.
    if (transform != OnCamera.target2 && transform != OnCamera.target1 && OnCamera.Complete == false)
      transform.GetComponent<SpriteRenderer>().material.SetColor("_TintColor", new Color(0.27f, 0.27f, 0.27f, 1f));
  }
}
