/*
 * Places a tip box at (500, 250) in the reference layout, bobs its arrow vertically, and hides the
 * tip for good once the ApplyHogEdit on the object named s_second raises Apply.
 */
using UnityEngine;

public class ApplyTutorial : MainTutorial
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
        // Without an active object named s_second no handler is added, and the tip then goes away
        // only through its close or skip button.
        if (GameObject.Find("s_second") != null)
        {
            GameObject.Find("s_second").GetComponent<ApplyHogEdit>().Apply += () =>
            {
                try
                {
                    ShowTutorial = false;
                    gameObject.SetActive(false);
                }
                catch{}
            };
        }

        int _x = 500;
        int _y = 250;

        // With these numbers the box spans 500 to 1000 across and 250 to 545 down, and the close
        // button sits at (940, 280), all in reference pixels.
        posTutorial = new Rect(_x, _y, 500, 295);
        posTextTurorial = new Rect(_x + 50, _y + 40, 400, 100);
        btnSkip = new Rect(_x + 130, _y + 190, 43, 40);
        posTextSkip = new Rect(_x + 175, _y + 180, 200, 50);
        posExitTutor = new Rect(_x + 440, _y + 30, 43, 40);
    }
}
