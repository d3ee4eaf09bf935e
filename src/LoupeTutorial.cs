/*
 * Draws its tip only while GlobalConstant._lupaYep is set and, after a 0.2 second delay, makes
 * FindItem on the Loupe of GUI_loupe hide Tutorial_7 and show Tutorial_8; MoveArrow is not
 * overridden, so the arrow is not animated.
 */
using System.Collections;
using UnityEngine;

public class LoupeTutorial : MainTutorial
{
    protected override void OnGUI()
    {
        if (GlobalConstant._lupaYep)
        {
            base.OnGUI();
        }
    }

    protected override void Calculation()
    {
        StartCoroutine(WaitFrame());

        int _x = 650;
        int _y = 100;

        posTutorial = new Rect(_x, _y, 500, 295);
        posTextTurorial = new Rect(_x + 50, _y + 40, 400, 100);
        btnSkip = new Rect(_x + 130, _y + 190, 43, 40);
        posTextSkip = new Rect(_x + 175, _y + 180, 200, 50);
        posExitTutor = new Rect(_x + 440, _y + 30, 43, 40);
    }

    /// <summary>
    /// Separate from the base class's private WaitFrame. GUI_loupe is looked up outside the try, so
    /// if it is missing the coroutine ends with an exception and no handler is added.
    /// </summary>
    IEnumerator WaitFrame()
    {
        yield return new WaitForSeconds(0.2f);

        GameObject.Find("GUI_loupe").GetComponent<Loupe>().FindItem += () =>
        {
            try
            {
                GameObject.Find("Tutorial_7").GetComponent<MainTutorial>().ShowTutorial = false;
                GameObject.Find("Tutorial_7").SetActive(false);
                GameObject.Find("Tutorial_8").GetComponent<MainTutorial>().ShowTutorial = true;
            }
            catch { }
        };
    }
}
