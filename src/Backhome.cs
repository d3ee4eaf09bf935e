/*
 * Clicking this sends any carried debris part back to its start.
 */
using UnityEngine;

public class Backhome : MonoBehaviour
{
		void OnMouseDown ()
		{
				if (Game_05_camera.dp != null) {
						Game_05_camera.dp.MoveBack ();
				}
		}
}
