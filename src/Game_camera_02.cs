/*
 * Runs the sword puzzle in scene MI_2. Start waits for the scene, loads sounds, records six
 * two-part swords and shuffles each part set among its own positions. Other code fills the static
 * target1, target2 and their saved positions. StartMove then tweens the two parts into each
 * other's place. AAA, called when the tween ends, snaps them, locks any finished sword, resets the
 * selection and checks the order. On completion the fanfare plays, and a click on it slides "Main"
 * up. BBB then unblocks input and removes this component.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Game_camera_02 : MainGame {
	public static Transform target1;
	public static Transform target2;
	public static Vector3 posTarget1;
	public static Vector3 posTarget2;
	public AudioClip soundSelect;
	public AudioClip soundMove;
	public AudioClip soundSwap;
	public AudioClip soundKartina;
	public static Game_camera_02 GC;
	/// <summary>
	/// Исходные позиции частей мечей
	/// </summary>
	List<Vector3> Part_1 = new List<Vector3>();
	List<Vector3> Part_2 = new List<Vector3>();
	/// <summary>
	/// Holds transforms in sword order 1 to 6. Check relies on this order.
	/// </summary>
	List<Transform> T_Part_1 = new List<Transform>();
	List<Transform> T_Part_2 = new List<Transform>();

	/// <summary>
	/// True from StartMove until AAA finishes.
	/// </summary>
	public static bool Move = false;

	// Set in Awake, as LoadGame's OnLevelWasLoaded uses it before Start.
	void Awake ()
	{
		GC = this;
	}

	protected override void Start ()
	{
		// Static fields outlive this component, so a new session clears values left by an earlier
		// one.
		Move = false;
		target1 = null;
		target2 = null;
		base.Start ();
		textGame = CoreGame.WRX.GetStringByID("Game_2");
		StartCoroutine("LoadLevel");
		scale.x = Screen.width / 1366f;
		scale.y = Screen.height / 768f;
		scale.z = 1;
		textStyle.wordWrap = true;
		textStyle.fontSize = 24;
		textStyle.alignment = TextAnchor.MiddleCenter;
		textStyleShadow.wordWrap = true;
		textStyleShadow.fontSize = 24;
		textStyleShadow.alignment = TextAnchor.MiddleCenter;
	}

	/// <summary>
	/// Ждет загрузки сцены, загружает звуки и перемешивает части мечей
	/// </summary>
	IEnumerator LoadLevel()
	{
		// InputMiniGame_2 adds this component in the same click that requests MI_2. Lookups wait
		// until that scene is the loaded level.
		while ("MI_2" != Application.loadedLevelName)
		{
			yield return null;
		}
		audioComponent = GameObject.Find("Background").GetComponent<AudioSource>();
		soundSelect = Resources.Load<AudioClip>("03_MI/select_snd");
		soundMove = Resources.Load<AudioClip>("03_MI/metal_move_snd");
		soundSwap = Resources.Load<AudioClip>("03_MI/swap_complette_snd");
		soundKartina = Resources.Load<AudioClip>("03_MI/panel_move_snd");

		// i runs 1..6 to match the object names sword_1_part_1 through sword_6_part_2.
		for (int i = 1; i < 7; i++)
		{
			Part_1.Add(GameObject.Find("sword_" + i + "_part_1").transform.position);
			T_Part_1.Add(GameObject.Find("sword_" + i + "_part_1").transform);
			Part_2.Add(GameObject.Find("sword_" + i + "_part_2").transform.position);
			T_Part_2.Add(GameObject.Find("sword_" + i + "_part_2").transform);
		}

		// Each part's own spot is taken out of the pool while it draws, so it moves elsewhere,
		// then put back for later parts. Example: with the pool A..F and part 0 at A, A is
		// removed, C is drawn and removed, and A returns, leaving B, D, E, F, A. With one spot
		// left the exclusion is skipped.
		for (int i = 0; i < 6; i++)
		{
			Vector3 tmpPos = new Vector3();
			if (Part_1.Contains(T_Part_1[i].position) && Part_1.Count > 1)
			{
				Part_1.Remove(T_Part_1[i].position);
				tmpPos = T_Part_1[i].position;
			}
			int R1 = Random.Range(0, Part_1.Count);
			T_Part_1[i].position = Part_1[R1];
			Part_1.RemoveAt(R1);
			if (tmpPos != new Vector3(0, 0, 0))
			{
				Part_1.Add(tmpPos);
			}

			tmpPos = new Vector3();
			if (Part_2.Contains(T_Part_2[i].position) && Part_2.Count > 1)
			{
				Part_2.Remove(T_Part_2[i].position);
				tmpPos = T_Part_2[i].position;
			}
			R1 = Random.Range(0, Part_2.Count);
			T_Part_2[i].position = Part_2[R1];
			Part_2.RemoveAt(R1);
			if (tmpPos != new Vector3(0, 0, 0))
			{
				Part_2.Add(tmpPos);
			}
		}
	}

	void Update()
	{
		if (GameConfig.Cheats && Input.GetKeyDown("p"))
		{
			if (GlobalConstant.Game_2 && HintActive && !completeGame)
			{
				CompliteGame();
			}
		}
	}

	/// <summary>
	/// Подсвечивает по очереди все части мечей
	/// </summary>
	public IEnumerator ShowStart()
	{
		// Flashes each Game_02_Item for 0.1 s in turn, in the order FindObjectsOfType returns
		// them.
		foreach (Game_02_Item tmg in GameObject.FindObjectsOfType(typeof(Game_02_Item)))
		{
			tmg.GetComponent<SpriteRenderer>().material.SetColor("_TintColor", new Color32(200, 200, 200, 110));
			yield return new WaitForSeconds(0.1f);
			tmg.GetComponent<SpriteRenderer>().material.SetColor("_TintColor", new Color32(128, 128, 128, 128));
		}
	}

	protected override void OnGUI ()
	{
		if (GlobalConstant.Game_2 && !completeGame)
		{
			scale.x = Screen.width / 1366f;
			scale.y = Screen.height / 768f;
			if (Alpha < 0.9f)
			{
				GUI.color = new Color(Alpha, Alpha, Alpha, Alpha);
			}
			else
			{
				base.OnGUI();
			}
			Matrix4x4 svMatrix = GUI.matrix;

			GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
			GUI.Label(new Rect(433, 715, 510, 40), textGame, textStyleShadow);
			GUI.Label(new Rect(433, 715, 510, 40), textGame, textStyle);
			GUI.matrix = svMatrix;
		}
	}

	/// <summary>
	/// Меняет местами две выбранные части
	/// </summary>
	public void StartMove()
	{
		Move = true;
		// Only this tween has an oncomplete, so AAA runs once per swap after 1.5 s, on this
		// object.
		iTween.MoveTo(target1.gameObject, iTween.Hash("position", posTarget2, "time", 1.5f, "easetype", iTween.EaseType.linear, "oncomplete", "AAA", "oncompletetarget", gameObject));
		iTween.MoveTo(target2.gameObject, iTween.Hash("position", posTarget1, "time", 1.5f, "easetype", iTween.EaseType.linear));
	}

	void AAA()
	{
		GC.audioComponent.clip = GC.soundSwap;
		GC.audioComponent.Play();
		// Snaps both parts to the exact swapped positions.
		target1.position = posTarget2;
		target2.position = posTarget1;

		bool firstAssembled = true;
		// A sword is assembled when every object sharing target1's tag lies within 0.5 in x of
		// target1. For example, x values of 2.0 and 2.3 differ by 0.3, which passes. Its parts
		// then lose Game_02_Item.
		foreach (GameObject part in GameObject.FindGameObjectsWithTag(target1.tag))
		{
			if (Mathf.Abs(part.transform.position.x - target1.position.x) > 0.5f)
			{
				firstAssembled = false;
			}
		}
		if (firstAssembled)
		{
			foreach (GameObject part in GameObject.FindGameObjectsWithTag(target1.tag))
			{
				Destroy(part.GetComponent<Game_02_Item>());
			}
		}

		bool secondAssembled = true;
		foreach (GameObject part in GameObject.FindGameObjectsWithTag(target2.tag))
		{
			if (Mathf.Abs(part.transform.position.x - target2.position.x) > 0.5f)
			{
				secondAssembled = false;
			}
		}
		if (secondAssembled)
		{
			foreach (GameObject part in GameObject.FindGameObjectsWithTag(target2.tag))
			{
				Destroy(part.GetComponent<Game_02_Item>());
			}
		}

		target1.GetComponent<SpriteRenderer>().material.SetColor("_TintColor", new Color32(128, 128, 128, 128));
		target2.GetComponent<SpriteRenderer>().material.SetColor("_TintColor", new Color32(128, 128, 128, 128));
		// Returns both parts to the normal tint and unit scale.
		target1.localScale = new Vector3(1, 1, 0);
		target2.localScale = new Vector3(1, 1, 0);
		// Clearing the statics lets the next selection start empty. Move false marks that the swap
		// has ended.
		target1 = null;
		target2 = null;
		Move = false;
		if (Check())
		{
			CompliteGame();
		}
	}

	void OnFanfarClicked()
	{
		// Unsubscribes first so this handler runs only once.
		AnimatorEdit.OnClicked -= OnFanfarClicked;
		MoveMain();
	}

	void MoveMain()
	{
		Transform main = GameObject.Find("Main").transform;
		// Slides "Main" up 5 units over 2 s, and BBB runs when it arrives.
		Vector3 newPos = new Vector3(main.position.x, main.position.y + 5, main.position.z);
		iTween.MoveTo(main.gameObject, iTween.Hash("position", newPos, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "BBB", "oncompletetarget", gameObject));
		GC.audioComponent.clip = GC.soundKartina;
		GC.audioComponent.Play();
	}

	void BBB()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		// Destroys only this component, which stops its Update and OnGUI.
		Destroy(this);
	}

	public override void CompliteGame()
	{
		GUI_Panel.gp.ShowPanel();
		completeGame = true;
		// Turns on the Complete_Game collider and hint, and saves the collider state together with
		// the scene03 changes.
		GameObject.Find("Complete_Game").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("Complete_Game").GetComponent<HintInScene>().SetActive(true, true);
		CoreGame.SaveProfile.SaveXML("Complete_Game", "Collider", Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("a03mi_closed", "scene03");
		CoreGame.SaveProfile.SaveXML("a03mi_open", "SpriteOn", "scene03");
		CoreGame.SaveProfile.SaveXML("a03_hpaga", "scene03");
		CoreGame.SaveProfile.SaveXML("a03_bymerang", "SpriteOn", "scene03");
		// Input stays blocked from here until BBB runs.
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		AnimatorEdit.OnClicked += OnFanfarClicked;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Fanfar").transform, "win_start"));
		base.CompliteGame();
	}

	/// <summary>
	/// Проверяет, что части мечей стоят по порядку
	/// </summary>
	bool Check()
	{
		// Checks neighbours 0..4 against 1..5, so both part sets need x rising in sword order. For
		// example, part_1 x values 1, 2, 3, 5, 4, 6 fail at 5 > 4.
		for (int i = 0; i < 5; i++)
		{
			if (T_Part_1[i].position.x > T_Part_1[i + 1].position.x || T_Part_2[i].position.x > T_Part_2[i + 1].position.x)
			{
				return false;
			}
		}
		return true;
	}
}
