/*
 * Places a tip box at (100, 50), near the top left of the reference layout, and once the tip shows
 * swings its arrow diagonally, 0.4 sideways and 0.2 vertically each way around its start.
 */
using UnityEngine;

public class MapTutorial : MainTutorial
{
    protected override void MoveArrow()
    {
        if (ShowTutorial && GlobalConstant.Tutorial)
        {
            arrow.GetComponent<SpriteRenderer>().enabled = true;
            StartCoroutine(MoveTo(arrow.transform.position + new Vector3(-0.4f, 0.2f), arrow.transform.position + new Vector3(0.4f, -0.2f), arrow.transform));
        }
    }

    protected override void Calculation()
    {
        int _x = 100;
        int _y = 50;

        posTutorial = new Rect(_x, _y, 500, 295);
        posTextTurorial = new Rect(_x + 50, _y + 40, 400, 100);
        btnSkip = new Rect(_x + 130, _y + 190, 43, 40);
        posTextSkip = new Rect(_x + 175, _y + 180, 200, 50);
        posExitTutor = new Rect(_x + 440, _y + 30, 43, 40);
    }
}
