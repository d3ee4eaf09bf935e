/*
 * Another click target for the selected PartTower. It places the piece at the start of the "pt"
 * path, rewrites the path's last node to this object's position and tweens the piece there in 1.5
 * s. AAA only plays the swap sound.
 */
using UnityEngine;

public class Tower : MonoBehaviour
{
    void OnMouseDown()
    {
        PartTower.PT.gameObject.transform.position = iTweenPath.GetPath("pt")[0];
        PartTower.PT.StartMove();
        
        Camera_game_10.GC.audioComponent.clip = Camera_game_10.GC.soundMove;
        Camera_game_10.GC.audioComponent.Play();

        iTweenPath.paths["pt"].nodes[iTweenPath.paths["pt"].nodeCount-1] = transform.position;
        iTween.MoveTo(PartTower.PT.gameObject, iTween.Hash("path", iTweenPath.GetPath("pt"), "time", 1.5f ,
            "easetype", iTween.EaseType.linear, "oncomplete", "AAA", "oncompletetarget", gameObject));
    }


    void AAA()
    {

        Camera_game_10.GC.audioComponent.clip = Camera_game_10.GC.soundSwap;
        Camera_game_10.GC.audioComponent.Play();
        Debug.Log("1");
    }
}
