using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Colours one teapot part with the brush and completes the teapot game when every part has its
/// main colour. It saves the result and hands over to a victory animation.
/// </summary>
public class PartTeapot : MonoBehaviour
{	
	/// <summary>
	/// Shared by all parts. -1 erases a part, and 0 or more indexes colorsPart.
	/// </summary>
	public static int ColorTassel;

	public List <Sprite> colorsPart;

	public int MainColor;

	public bool complete;

	/// <summary>
	/// Static initializers read text from CoreGame.WRX when the class is first used. msg_2 is read
	/// again in Start.
	/// </summary>
	private static string teaready = CoreGame.WRX.GetStringByID("Teapot_ready_ask");

	private static string msg_2 = CoreGame.WRX.GetStringByID ("s_notColor");

	private void Start ()
	{
		msg_2 = CoreGame.WRX.GetStringByID ("s_notColor");
	}

	private void OnMouseDown()
	{
		if (Brush.move && ColorTassel == -1)
		{
            // The erase colour hides the part's sprite.
            GetComponent<SpriteRenderer>().enabled = false;
		}

		if(Brush.move && ColorTassel > -1)
		{
            GetComponent<SpriteRenderer>().enabled = true;
            GetComponent<SpriteRenderer>().sprite = colorsPart[ColorTassel];

            Brush.brush.GetComponent<AudioSource>().clip = Brush.brush._paint;
            Brush.brush.GetComponent<AudioSource>().Play();
			
			// Painting a part in its MainColor marks it complete. Completion is checked across
			// every part in the scene.
			if(ColorTassel == MainColor)
			{
				complete = true;

				if ( Check ())
				{
					CompleteGame();
				}
			}
			else
			{
				// Any other colour clears complete, even on a part that was correct before.
				complete = false;
			}

			// Set to true when any renderer under teapot is disabled, which means some part is
			// still unpainted.
			bool allPartColored = false;

			foreach(SpriteRenderer sr in GameObject.Find("teapot").GetComponentsInChildren<SpriteRenderer> ())
			{
				if(!sr.enabled)
				{
					allPartColored = true;
				}
			}

			// The wrong-colour message appears only when every part is painted but at least one is
			// not complete. For example, with all parts visible and one in a non-main colour, the
			// message is shown.
			if (!allPartColored && !Check())
			{
                Camera.main.GetComponent<Message_script>()._messageContent = msg_2;
			}
		}
	}

	private bool Check()
	{
		// Returns false at the first part that is not complete. With no parts in the scene it
		// returns true.
		foreach(PartTeapot pt in FindObjectsOfType (typeof(PartTeapot)))
		{
			if(!pt.complete)
			{
				return false;
			}
		}

		return true;
	}

	public static void CompleteGame()
	{
		// Расфиксирование открытия игры чайник		
		CoreGame.SaveProfile.SaveXML("mainBrush", Application.loadedLevelName);
		// Runs as a static method, so objects are found by name and the coroutine at the end is
		// started on CoreGame.CG.
		GameObject.Find("mainBrush").SetActive(false);

		if (Brush.brush != null)
		{
			Brush.brush.CanselBrush();
		}

		// The KP's close handlers are cleared before Close is called.
		GameObject.Find("zone_KP_vaza").GetComponent<KP_action>().eventCloseKP = null;
		GameObject.Find ("zone_KP_vaza").GetComponent< OpenGameTeapot >().State = false;
		CoreGame.SaveProfile.SaveParam("zone_KP_vaza", "OpenGameTeapot", "State", false, Application.loadedLevelName);
		
		GameObject.Find("zone_KP_vaza").GetComponent< OpenGameTeapot >().Close();
		
		// Удаление всей вазы и перерисовки
		GameObject.Find("a08_basement_state_vaza").GetComponent<SpriteRenderer>().enabled = false;
		// Each scene change is saved along with the loaded level name.
		CoreGame.SaveProfile.SaveXML("a08_basement_state_vaza", "SpriteOff", Application.loadedLevelName);

		GameObject.Find("a08_color_teapot").GetComponent<SpriteRenderer>().enabled = true;
		CoreGame.SaveProfile.SaveXML("a08_color_teapot", "SpriteOn", Application.loadedLevelName);
		
		// The FullBlock collider is enabled here and is disabled again only in Z1.
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;

		CoreGame.SaveProfile.SaveXML("i08_teapot", WriteAndReadXML.Parametrs.SpriteOn, Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("i08_teapot", "Collider", Application.loadedLevelName);

		// Создание чайника 
        GameObject.Find("i08_teapot").GetComponent<SpriteRenderer>().enabled = true;

        // Z1 runs on the next AnimatorEdit click after the win animation starts.
        AnimatorEdit.OnClicked += Z1;
        CoreGame.CG.StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Victory").transform, "win_start"));
	}

	private static void Z1()
	{
		GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled = false;

        // Z1 unsubscribes itself, so it runs only once per completion.
        AnimatorEdit.OnClicked -= Z1;
		// The finished teapot becomes clickable, and the ready message is shown.
		GameObject.Find ("i08_teapot").GetComponent<Collider2D>().enabled = true;
		
		Camera.main.GetComponent<Message_script>()._messageContent = teaready;
	}
}
