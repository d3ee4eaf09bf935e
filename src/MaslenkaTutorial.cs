/*
 * Shows this tip when a KP opens through zone_KP_door while the player holds an item whose object
 * is named ico_masl, and swaps it with the tip named Tutorial_13: picking from Slot_1 hides this
 * one and shows that one, while a right or middle click or Escape swaps them back.
 */
using UnityEngine;

public class MaslenkaTutorial : MainTutorial
{
    /// <summary>
    /// Set together with the first showing and not cleared in this class; while true, Update
    /// watches for the swap-back input.
    /// </summary>
    bool state;

    protected override void Start()
    {
        base.Start();

        GameObject.Find("zone_KP_door").GetComponent<KP_action>().eventOpenKP += () =>
        {
            // Every matching item repeats the same two assignments, so holding several changes
            // nothing.
            foreach (Item items in CoreGame.player.Items)
            {
                if (items.go.name == "ico_masl")
                {
                    ShowTutorial = true;
                    state = true;
                }
            }

        };
    }

    protected override void MoveArrow()
    {
        if (ShowTutorial && GlobalConstant.Tutorial)
        {
            arrow.GetComponent<SpriteRenderer>().enabled = true;
            StartCoroutine(MoveTo(arrow.transform.position + new Vector3(0, 0.5f), arrow.transform.position - new Vector3(0, 0.5f), arrow.transform));
        }
    }

    void Update()
    {
        if (state && (Input.GetMouseButtonDown(1) || Input.GetMouseButtonDown(2) || Input.GetKeyDown("escape")))
        {
             ShowTutorial = true;
             GameObject.Find("Tutorial_13").GetComponent<MainTutorial>().ShowTutorial = false;

             // Each such press adds another Pick handler, on top of the one Calculation adds when
             // ShowTutorial becomes true just above.
             GameObject.Find("Slot_1").GetComponent<PickInventory>().Pick += () =>
             {
                 ShowTutorial = false;
                 GameObject.Find("Tutorial_13").GetComponent<MainTutorial>().ShowTutorial = true;
             };
        }
    }

    protected override void Calculation()
    {
        GameObject.Find("Slot_1").GetComponent<PickInventory>().Pick += () =>
        {
            ShowTutorial = false;

            try
            {
                GameObject.Find("Tutorial_13").GetComponent<MainTutorial>().ShowTutorial = true;
            }
            catch { }
        };

        int _x = 433;
        int _y = 200;

        posTutorial = new Rect(_x, _y, 500, 295);
        posTextTurorial = new Rect(_x + 50, _y + 40, 400, 100);
        btnSkip = new Rect(_x + 130, _y + 190, 43, 40);
        posTextSkip = new Rect(_x + 175, _y + 180, 200, 50);
        posExitTutor = new Rect(_x + 440, _y + 30, 43, 40);
    }
}
