/*
 * Places a tip box at (200, 100) and swings its arrow diagonally; through the KP_action on
 * zone_KP_map it hides itself on eventBeforeKP and shows the object named Tutorial_4 on
 * eventOpenKP.
 */
using UnityEngine;

public class KP_Tutorial : MainTutorial
{
    // Перемещение стрелки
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
        // If zone_KP_map or its KP_action is missing the exception is swallowed and the layout
        // below is still set; a failure on the first lookup also skips the second subscription.
        try
        {
            GameObject.Find("zone_KP_map").GetComponent<KP_action>().eventBeforeKP += () =>
            {
                ShowTutorial = false;
                gameObject.SetActive(false);
            };

            GameObject.Find("zone_KP_map").GetComponent<KP_action>().eventOpenKP += () =>
            {
                if (GameObject.Find("Tutorial_4") != null)
                {
                    GameObject.Find("Tutorial_4").GetComponent<MainTutorial>().ShowTutorial = true;
                }
            };
        }
        catch { }

        int _x = 200;
        int _y = 100;

        posTutorial = new Rect(_x, _y, 500, 295);
        posTextTurorial = new Rect(_x + 50, _y + 40, 400, 100);
        btnSkip = new Rect(_x + 130, _y + 190, 43, 40);
        posTextSkip = new Rect(_x + 175, _y + 180, 200, 50);
        posExitTutor = new Rect(_x + 440, _y + 30, 43, 40);
    }
}
