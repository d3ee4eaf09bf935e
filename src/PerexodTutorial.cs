/*
 * Places a tip box at (650, 150), bobs its arrow vertically, and hides the tip when the Perexod on
 * zone_door_00 raises CloseScenes.
 */
using UnityEngine;

public class PerexodTutorial : MainTutorial
{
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
        GameObject.Find("zone_door_00").GetComponent<Perexod>().CloseScenes += () =>
        {
            // Only ShowTutorial is cleared; the object stays active, unlike tips that also call
            // SetActive(false).
            ShowTutorial = false;
        };

        int _x = 650;
        int _y = 150;

        posTutorial = new Rect(_x, _y, 500, 295);
        posTextTurorial = new Rect(_x + 50, _y + 40, 400, 100);
        btnSkip = new Rect(_x + 130, _y + 190, 43, 40);
        posTextSkip = new Rect(_x + 175, _y + 180, 200, 50);
        posExitTutor = new Rect(_x + 440, _y + 30, 43, 40);
    }
}
