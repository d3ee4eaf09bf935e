/*
 * Deactivates its game object at start unless TypeHog's name, such as First, matches the scene
 * GUIHog's Type_HOG string.
 */
using UnityEngine;

public class TypeObjectHog : MonoBehaviour
{
	public enum state
	{
		First,
		Second
	}

	public state TypeHog;

	private void Start()
	{
		if (Object.FindObjectOfType<GUIHog>().Type_HOG != TypeHog.ToString())
		{
			base.gameObject.SetActive(false);
		}
	}
}
