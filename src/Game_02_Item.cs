/*
 * Handles clicks on the pieces of a second puzzle through the static state on Game_camera_02. The
 * first click selects a piece, a second click on it clears the selection, and a click on another
 * piece on the same row starts a swap through StartMove. A click on a piece on a different row
 * moves the selection to that piece. Hover tinting is skipped while a move runs.
 */
using UnityEngine;

public class Game_02_Item : MonoBehaviour {
  void OnMouseDown()
  {
    // Only the shown branches, plus the Move flag, stop clicks while pieces travel, so every
    // branch tests Move.
    if (GlobalConstant.Game_2 == true)
    {
      if (Game_camera_02.target1 == null && Game_camera_02.Move == false)
      {
        Game_camera_02.GC.audioComponent.clip = Game_camera_02.GC.soundSelect;
        Game_camera_02.GC.audioComponent.Play();
        Game_camera_02.target1 = transform;
        // A selected piece is drawn at 1.15 times its size; deselecting restores 1.
        transform.localScale = new Vector3(1.15f, 1.15f, 0f);
        Game_camera_02.posTarget1 = transform.position;
      }
      else
        if (Game_camera_02.target1 == transform && Game_camera_02.Move == false)
        {
          transform.localScale = new Vector3(1f, 1f, 0f);
          Game_camera_02.target1 = null;
        }
        else
        {
          if (Game_camera_02.Move == false)
            if (Mathf.Abs(Game_camera_02.target1.position.y - transform.position.y) < 0.5f) // Если между ними разница меньше половины линии
            {
              Game_camera_02.target2 = transform;
              transform.localScale = new Vector3(1.15f, 1.15f, 0f);
              Game_camera_02.posTarget2 = transform.position;
              Camera.main.GetComponent<Game_camera_02>().StartMove();
              Game_camera_02.GC.audioComponent.clip = Game_camera_02.GC.soundMove;
              Game_camera_02.GC.audioComponent.Play();
            }
          if (Game_camera_02.Move == false)
            if (Mathf.Abs(Game_camera_02.target1.position.y - transform.position.y) > 0.5f) // Если между ними разница больше половины линии
            {
              Game_camera_02.target1.localScale = new Vector3(1f, 1f, 0f);
              Game_camera_02.target1.GetComponent<SpriteRenderer>().material.SetColor("_TintColor", new Color32(128, 128, 128, 128));
              Game_camera_02.target1 = transform;
              Game_camera_02.target1.localScale = new Vector3(1.15f, 1.15f, 0f);
              Game_camera_02.posTarget1 = transform.position;
            }
        }
    } 
  }
  void OnMouseEnter()
  {
    if (Game_camera_02.Move == false && GlobalConstant.Game_2 == true)
      transform.GetComponent<SpriteRenderer>().material.SetColor("_TintColor", new Color32(200, 200, 200, 110));
  }
  void OnMouseExit()
  {
    // The tint is restored only for unselected pieces, so both targets keep their highlight.
    if (transform != Game_camera_02.target1 && transform != Game_camera_02.target2) 
      transform.GetComponent<SpriteRenderer>().material.SetColor("_TintColor", new Color32(128, 128, 128, 128));
  }
}
