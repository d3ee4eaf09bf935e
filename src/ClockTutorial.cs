/*
 * Links tips into a chain: when HOG_STARTER raises LoadHog the object named Tutorial_1 is shown,
 * and when h_1_2 is picked this tip hides, Tutorial_2 is shown and this object is deactivated. Its
 * box sits near the top right and its arrow bobs vertically.
 */
using UnityEngine;

public class ClockTutorial : MainTutorial
{
    protected override void Start()
    {
        base.Start();

        // Needs a HOG_STARTER in the scene; this lookup is outside any try, so a missing one
        // throws here after base.Start has already run.
        FindObjectOfType<HOG_STARTER>().LoadHog += () =>
        {
            try
            {
                GameObject obj = GameObject.Find("Tutorial_1");
                if (obj != null)
                {
                    obj.GetComponent<MainTutorial>().ShowTutorial = true;
                }
            }
            catch { }
        };
    }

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
        GameObject h_clock = GameObject.Find("h_1_2");
        if (h_clock != null)
        {
            // Any failure inside this handler, such as no active Tutorial_2, is swallowed, and
            // then this object is not deactivated either.
            GameObject.Find("h_1_2").GetComponent<pickItemHog>().Pick += () =>
            {
                try
                {
                    ShowTutorial = false;
                    GameObject.Find("Tutorial_2").GetComponent<MainTutorial>().ShowTutorial = true;
                    gameObject.SetActive(false);
                }
                catch { }
            };
        }

        int _x = 700;
        int _y = 25;

        posTutorial = new Rect(_x, _y, 500, 295);
        posTextTurorial = new Rect(_x + 50, _y + 40, 400, 100);
        btnSkip = new Rect(_x + 130, _y + 190, 43, 40);
        posTextSkip = new Rect(_x + 175, _y + 180, 200, 50);
        posExitTutor = new Rect(_x + 440, _y + 30, 43, 40);
    }
}
