/*
 * Moves item from From toward To, one step per frame, linearly in x and with a cubic ease-in in y.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TEST : MonoBehaviour
{
    public GameObject item;
    public Vector3 To;
    public Vector3 From;

    void Start()
    {
        StartCoroutine(Move());
    }

    void Update()
    {
    }

    IEnumerator Move()
    {
        float currFrame = 1;
        // Step count from the first frame's rate, e.g. timeScale 1 and deltaTime 0.02 give 500.
        float n = (int)(Time.timeScale / Time.deltaTime * 10);
        float dX = To.x - From.x;
        float dY = To.y - From.y;

        while (Vector3.Distance(item.transform.position, To) > 0.01f)
        {
            // z is kept from the item's current position.
            item.transform.position = new Vector3(From.x + (dX / (n)) * currFrame, From.y + (dY) * Mathf.Pow(currFrame / n, 3), item.transform.position.z);
            currFrame++;

            // Ends once y reaches To.y, at the latest when currFrame equals n.
            if (Mathf.Abs(item.transform.position.y - To.y) < 0.01)
            {
                yield break;
            }

            yield return null;
        }
    }
}
