using UnityEngine;

public class Zone_Bratavan : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Enabling the blocker collider stops clicks from reaching the objects behind it.
            GameObject.Find("Blockirator").GetComponent<Collider2D>().enabled = true;
        }
    }
}
