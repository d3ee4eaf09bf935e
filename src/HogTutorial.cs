/*
 * Places a tip box at (200, 100), swings its arrow diagonally, and hides and deactivates itself
 * when Open_HOG raises Open.
 */
using UnityEngine;

public class HogTutorial : MainTutorial
{
    // Перемещение стрелки
    protected override void MoveArrow()
    {
        if (ShowTutorial && GlobalConstant.Tutorial)
        {
            arrow.GetComponent<SpriteRenderer>().enabled = true;
            // The arrow swings between 0.25 left and down and 0.25 right and up of its current
            // spot.
            StartCoroutine(MoveTo(arrow.transform.position + new Vector3(-0.25f, -0.25f), arrow.transform.position + new Vector3(0.25f, 0.25f), arrow.transform));
        }
    }

    protected override void Calculation()
    {
        // This handler has no try, so a failure in it reaches whatever raises Open.
        FindObjectOfType<Open_HOG>().Open += () =>
        {
            ShowTutorial = false;
            gameObject.SetActive(false);
        };

        int _x = 200;
        int _y = 100;

        posTutorial = new Rect(_x, _y, 500, 295);
        posTextTurorial = new Rect(_x + 50, _y + 40, 400, 100);
        btnSkip = new Rect(_x + 130, _y + 190, 43, 40);
        posTextSkip = new Rect(_x + 175, _y + 180, 200, 50);
        posExitTutor = new Rect(_x + 440, _y + 30, 43, 40);
    }
}
