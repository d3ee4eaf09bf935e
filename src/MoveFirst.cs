/*
 * A target position for the selected FirstPart. Clicking it moves FirstPart.Target here if the
 * piece's CurrentPos is listed in HavePath. AAA then records the new position and checks both
 * puzzle stages through GameOnCamera09.GC.
 */
using UnityEngine;
using System.Collections.Generic;

public class MoveFirst : MonoBehaviour
{

    public int MainNumberPosition;
    public List<int> HavePath;


    void OnMouseDown()
    {
        // Check accepts only a piece standing at one of the positions listed in HavePath.
        if (FirstPart.Target != null && Check(FirstPart.Target))
        {
            // Moves between positions 5 and 2 follow the scene path named "path": forward from 5
            // to 2 and reversed from 2 to 5. Every other move is a straight 1 s tween.
            if (MainNumberPosition == 2 && FirstPart.Target.CurrentPos == 5)
            {
                GameOnCamera09.GC.audioComponent.clip = GameOnCamera09.GC.soundMove;
                GameOnCamera09.GC.audioComponent.Play();

                iTween.MoveTo(FirstPart.Target.gameObject, iTween.Hash("path", iTweenPath.GetPath("path"), "time", 1.5f,
                    "oncomplete", "AAA", "oncompletetarget", gameObject));


            }
            else if (MainNumberPosition == 5 && FirstPart.Target.CurrentPos == 2)
            {
                GameOnCamera09.GC.audioComponent.clip = GameOnCamera09.GC.soundMove;
                GameOnCamera09.GC.audioComponent.Play();

                iTween.MoveTo(FirstPart.Target.gameObject, iTween.Hash("path", ReversePath(iTweenPath.GetPath("path")), "time", 1.5f,
                    "oncomplete", "AAA", "oncompletetarget", gameObject));

            }
            else
            {
                GameOnCamera09.GC.audioComponent.clip = GameOnCamera09.GC.soundMove;
                GameOnCamera09.GC.audioComponent.Play();

                iTween.MoveTo(FirstPart.Target.gameObject, iTween.Hash("x", transform.position.x, "y", transform.position.y, "time", 1f,
                "oncomplete", "AAA", "oncompletetarget", gameObject));

            }
            // The block collider stays on during the tween, and AAA turns it off.
            GameObject.Find("block").GetComponent<Collider2D>().enabled = true;
        }

        
    }

    void AAA()
    {
        GameObject.Find("block").GetComponent<Collider2D>().enabled = false;

        FirstPart.Target.DefaultState();

        // CurrentPos is set before Target is cleared, because this method reaches the piece only
        // through that static.
        FirstPart.Target.CurrentPos = MainNumberPosition;
        FirstPart.Target = null;

        GameOnCamera09.GC.audioComponent.clip = GameOnCamera09.GC.soundSwap;
        GameOnCamera09.GC.audioComponent.Play();

        if (GameOnCamera09.GC.CheckFirst() && GameOnCamera09.GC.CheckSecond())
            GameOnCamera09.GC.CompliteGame();
    }

    bool Check(FirstPart fp)
    {
        foreach (int i in HavePath)
            if (i == fp.CurrentPos)
                return true;
        return false;
    }

    Vector3[] ReversePath(Vector3[] path)
    {
        Vector3[] tmp = new Vector3[path.Length];
        // Example: [a, b, c] becomes [c, b, a]; an empty array gives an empty array.
        for (int i = 0, j = path.Length - 1; j >= 0; j--, i++)
        {
            tmp[i] = path[j];
        }
        return tmp;
    }


}
