/*
 * Clicking a mark during game 3 shows it and its ParentMark. It saves both as sprite on and
 * collider off for the loaded level. Their colliders are turned off so the pair cannot count
 * twice. It then plays the success sound.
 */
using UnityEngine;

public class Game_03_Mark : MonoBehaviour
{
    public GameObject ParentMark;
    void OnMouseDown()
    {
        if (GlobalConstant.Game_3)
        {
            GetComponent<SpriteRenderer>().enabled = true;
            ParentMark.GetComponent<SpriteRenderer>().enabled = true;
            CoreGame.SaveProfile.SaveXML(transform.name, "SpriteOn", Application.loadedLevelName);
            CoreGame.SaveProfile.SaveXML(ParentMark.name, "SpriteOn", Application.loadedLevelName);
            CoreGame.SaveProfile.SaveXML(transform.name, "ColliderOff", Application.loadedLevelName);
            CoreGame.SaveProfile.SaveXML(ParentMark.name, "ColliderOff", Application.loadedLevelName);

            GetComponent<BoxCollider2D>().enabled = false;
            ParentMark.GetComponent<BoxCollider2D>().enabled = false;

            Game_03_Camera.GC.audioComponent.clip = Game_03_Camera.GC.soundOk;
            Game_03_Camera.GC.audioComponent.Play();

            // Lowering the count through the property can complete the game at 0. Setting
            // CountFailClick to 0 means a hit ends a miss streak.
            Camera.main.GetComponent<Game_03_Camera>().CountMark--;
            Camera.main.GetComponent<Game_03_Camera>().CountFailClick = 0;
        }
    }
}
