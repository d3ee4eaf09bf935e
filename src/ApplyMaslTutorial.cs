/*
 * Places one tutorial tip box near the top right of the 1366-wide reference layout and, once the
 * tip shows, makes its arrow swing diagonally around where it started.
 */
using UnityEngine;

public class ApplyMaslTutorial : MainTutorial
{
    protected override void MoveArrow()
    {
        if (ShowTutorial && GlobalConstant.Tutorial)
        {
            arrow.GetComponent<SpriteRenderer>().enabled = true;
            // The two targets lie 0.4 left and 0.2 up, then 0.4 right and 0.2 down, of the arrow's
            // current spot.
            StartCoroutine(MoveTo(arrow.transform.position + new Vector3(-0.4f, 0.2f), arrow.transform.position + new Vector3(0.4f, -0.2f), arrow.transform));
        }
    }

    protected override void Calculation()
    {
        int _x = 750;
        int _y = 25;

        posTutorial = new Rect(_x, _y, 500, 295);
        posTextTurorial = new Rect(_x + 50, _y + 40, 400, 100);
        btnSkip = new Rect(_x + 130, _y + 190, 43, 40);
        posTextSkip = new Rect(_x + 175, _y + 180, 200, 50);
        posExitTutor = new Rect(_x + 440, _y + 30, 43, 40);
    }
}
