/*
 * Places a tip box at (500, 100), bobs its arrow vertically, and when FindHint raises FindItem
 * hands over from the object named Tutorial_8 to the one named Tutorial_9.
 */
using UnityEngine;

public class HintTutorial : MainTutorial
{
    // Перемещение стрелки
    protected override void MoveArrow()
    {
        if (ShowTutorial && GlobalConstant.Tutorial)
        {
            arrow.GetComponent<SpriteRenderer>().enabled = true;
            StartCoroutine(MoveTo(arrow.transform.position + new Vector3(0, 0.5f), arrow.transform.position + new Vector3(0, -0.5f), arrow.transform));
        }
    }

    protected override void Calculation()
    {
        FindObjectOfType<FindHint>().FindItem += () =>
        {
            try
            {
                // GameObject.Find sees only active objects, so Tutorial_8 is looked up before it
                // is deactivated, and Tutorial_9 must still be active to be shown; any failure is
                // swallowed.
                GameObject.Find("Tutorial_8").GetComponent<MainTutorial>().ShowTutorial = false;
                GameObject.Find("Tutorial_8").SetActive(false);
                GameObject.Find("Tutorial_9").GetComponent<MainTutorial>().ShowTutorial = true;
            }
            catch { }
        };

        int _x = 500;
        int _y = 100;

        posTutorial = new Rect(_x, _y, 500, 295);
        posTextTurorial = new Rect(_x + 50, _y + 40, 400, 100);
        btnSkip = new Rect(_x + 130, _y + 190, 43, 40);
        posTextSkip = new Rect(_x + 175, _y + 180, 200, 50);
        posExitTutor = new Rect(_x + 440, _y + 30, 43, 40);
    }
}
