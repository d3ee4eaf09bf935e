/*
 * An empty component whose Start and Update do nothing.
 */
using UnityEngine;

public class Clip_check : MonoBehaviour
{
    void Start()
    {

    }
    void Update()
    {

    }

}
