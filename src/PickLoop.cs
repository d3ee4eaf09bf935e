/*
 * Static helpers for the loupe. Open sets the loupe flag, calls LocingOff and clicks the loupe;
 * MoveLoupe first flies an item into the loupe, then does the same flag and LocingOff steps.
 */
using UnityEngine;
using System.Collections;

public class PickLoop
{
    public static bool Move = false;
    public static GameObject item = null;
    private static Rect posCentr;
    private static Rect posLoop;

    public static void Open()
    {
        GlobalConstant._lupaYep = true;
        CoreGame.LocingOff("Blockirator");
        GameObject.Find("GUI_loupe").GetComponent<Loupe>().OnMouseDown();
    }

    public static IEnumerator MoveLoupe()
    {
        Move = true;
        item.transform.localScale = new Vector3(0.7f, 0.7f, 0);
        // Each frame covers 5·deltaTime of the remaining gap, about 8% at 60 fps, until the item
        // is within 0.1 units.
        while (Vector3.Distance(item.transform.position, GameObject.Find("GUI_loupe").transform.position) > 0.1)
        {
            item.transform.position = Vector3.Lerp(item.transform.position, GameObject.Find("GUI_loupe").transform.position, 5 * Time.deltaTime);
            yield return null;
        }

        GlobalConstant._lupaYep = true;

        CoreGame.LocingOff("Blockirator");

        GameObject.Destroy(item.transform.gameObject);

        GameObject.Destroy(GameObject.Find("Blockirator").GetComponent<CatchLoop>());


    }
}
