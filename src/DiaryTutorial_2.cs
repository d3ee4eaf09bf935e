/*
 * Places a tip box at (500, 100), bobs its arrow vertically, and on each OpenDiary.OpenEvent hides
 * and deactivates whatever object is named Tutorial_10.
 */
using UnityEngine;

public class DiaryTutorial_2 : MainTutorial
{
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
        // The handler acts on Tutorial_10 by name, not on this tip, and does nothing if no active
        // object has that name.
        OpenDiary.OpenEvent += () =>
        {
            try
            {
                GameObject obj = GameObject.Find("Tutorial_10");
                if (obj != null)
                {
                    obj.GetComponent<MainTutorial>().ShowTutorial = false;
                    obj.SetActive(false);
                }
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
