/*
 * Makes a sprite selectable by hover and click. Entering tints it through an additive shader, and
 * leaving restores the default shader unless it is Game.Target1. Clicks fill Game.Target1 and then
 * Game.Target2. While Game.completeGame is set, entering and clicking do nothing.
 */
using UnityEngine;
using static Game_04;

public class EmmisionObject : MonoBehaviour {
	public Material mt;
	public int Watt;
	public Transform labelWatt;
	public GameObject lightLamp;
	public SpriteRenderer sr;

	void Start()
	{
		sr = lightLamp.GetComponent<SpriteRenderer>();
	}

	public void OnMouseEnter()
	{
		if (!Game.completeGame)
		{
			// Renderer.material gives this object its own material instance, so only it changes;
			// OnMouseExit reuses this reference.
			mt = GetComponent<SpriteRenderer>().material;
			mt.shader = Shader.Find("Particles/Additive");
			mt.SetColor("_TintColor", new Color(0.55f, 0.55f, 0.55f, 0.55f));
		}
	}

	public void OnMouseExit()
	{
		// The chosen first target keeps its highlight after the pointer leaves.
		if (gameObject != Game.Target1)
		{
			mt.shader = Shader.Find("Sprites/Default");
		}
	}

	void OnMouseDown()
	{
		if (!Game.completeGame)
		{
			if (Game.Target1 == null)
			{
				Game.Target1 = gameObject;
                            Game.audioComponent.clip = Game.soundClick;
                            Game.audioComponent.Play();
            }
			else if (Game.Target1 == gameObject)
			{
				Game.Target1 = null;
				// Target1 is cleared first so the check in OnMouseExit passes and the highlight is
				// removed.
				OnMouseExit();
			}
			else if (Game.Target2 == null)
			{
                          // This branch runs only when another object is Target1. If Target2 is
                          // already filled, the click does nothing.
                          Game.audioComponent.clip = Game.soundClick;
                          Game.audioComponent.Play();
                          Game.Target2 = gameObject;
                }
		}
	}
}
