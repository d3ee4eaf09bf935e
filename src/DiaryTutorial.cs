/*
 * Places a tip box at (433, 200) in the reference layout and, once the tip shows, bobs its arrow
 * 0.5 units up and down around where it started; Start adds nothing to the base setup.
 */
using UnityEngine;

public class DiaryTutorial : MainTutorial
{
    protected override void Start()
    {
        base.Start();
    }

    protected override void MoveArrow()
    {
        if (ShowTutorial && GlobalConstant.Tutorial)
        {
            arrow.GetComponent<SpriteRenderer>().enabled = true;
            StartCoroutine(MoveTo(arrow.transform.position + new Vector3(0, 0.5f), arrow.transform.position - new Vector3(0, 0.5f), arrow.transform));
        }
    }

    protected override void Calculation()
    {
        int _x = 433;
        int _y = 200;

        posTutorial = new Rect(_x, _y, 500, 295);
        posTextTurorial = new Rect(_x + 50, _y + 40, 400, 100);
        btnSkip = new Rect(_x + 130, _y + 190, 43, 40);
        posTextSkip = new Rect(_x + 175, _y + 180, 200, 50);
        posExitTutor = new Rect(_x + 440, _y + 30, 43, 40);
    }
}
