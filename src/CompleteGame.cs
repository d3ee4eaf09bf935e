/*
 * Unity calls OnMouseDown when this object's collider is clicked, and each click passes fixed
 * arguments to SaveProfile.SaveXML.
 */
using UnityEngine;

public class CompleteGame : MonoBehaviour
{
    private void OnMouseDown()
    {
        CoreGame.SaveProfile.SaveXML("zone_game", "Delete", "1");
    }
}
