// The scenes' objects, as the engine would load them from the game's scene files (which are engine
// data and not part of this source): each builder makes the objects the scripts look up by name,
// with the project's own components on them. Art is blank.
using System;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>Registers every scene this host can build.</summary>
	public static void Register()
	{
		Host.RegisterScene("MainMenu", MainMenu);
		Host.RegisterScene("Intro", Intro);
		Host.RegisterScene("scene", FirstScene);
		Host.RegisterScene("scene01", Scene01);
		Host.RegisterScene("scene05", Scene05);
		Host.RegisterScene("hog05", Hog05);
		Host.RegisterScene("scene13", Scene13);
		Host.RegisterScene("scene15", Scene15);
		Host.RegisterScene("scene14", Scene14);
		Host.RegisterScene("scene16", Scene16);
		Host.RegisterScene("book16", Book16);
		Host.RegisterScene("scene38", Scene38);
		Host.RegisterScene("scene06", Scene06);
		Host.RegisterScene("scene22", Scene22);
		Host.RegisterScene("scene_hog", HogLocation);
		Host.RegisterScene("hog01", Hog01);
		RegisterFirstHalfGames();
		RegisterSecondHalfGames();
	}

	public static GameObject Make(string name, Transform parent, params Type[] components)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent, false);
		foreach (Type t in components)
		{
			if (go.GetComponent(t) != null) continue;
			go.AddComponent(t);
		}
		return go;
	}
	static GameObject Make(string name, Transform parent, Vector3 pos, params Type[] components)
	{
		GameObject go = Make(name, parent, components);
		go.transform.localPosition = pos;
		return go;
	}

	/// <summary>Inspector data: every empty Texture2D[] and Sprite field of the script gets blank art.</summary>
	public static T Blank<T>(T script) where T : Component
	{
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.FieldType == typeof(Texture2D[]) && f.GetValue(script) == null) f.SetValue(script, new[] { new Texture2D() });
			else if (f.FieldType == typeof(Texture2D) && f.GetValue(script) == null) f.SetValue(script, new Texture2D());
			else if (f.FieldType == typeof(Sprite) && f.GetValue(script) == null) f.SetValue(script, Sprite.Create(new Texture2D(), new Rect(0, 0, 100, 100), new Vector2(0.5f, 0.5f)));
			else if (f.FieldType == typeof(AudioClip) && f.GetValue(script) == null) f.SetValue(script, new AudioClip());
			else if (f.FieldType == typeof(MovieTexture) && f.GetValue(script) == null) f.SetValue(script, new MovieTexture());
		}
		return script;
	}

	/// <summary>
	/// The camera and the interface that live from the menu on (CoreGame keeps them): the message bar,
	/// the cursor, the inventory panel with its slots, the popup of picked items, the pause button,
	/// the option, exit and credit windows, the music and the map.
	/// </summary>
	static void Persistent()
	{
		GameObject old = GameObject.Find("PlayerCamera");
		if (old != null) UnityEngine.Object.DestroyImmediate(old);

		GameObject cam = Make("PlayerCamera", null, new Vector3(0, 0, -10), typeof(Camera));
		cam.tag = "MainCamera";
		Blank(cam.AddComponent<Message_script>());
		Blank(cam.AddComponent<CursorChange>());
		cam.AddComponent<CoreGame>();
		cam.AddComponent<KastilbKP_paric>();
		Transform ui = cam.transform;

		GameObject music = Make("MainAudio", ui, typeof(AudioSource));
		music.tag = "Music_Snd";
		MainAudio ma = Blank(music.AddComponent<MainAudio>());
		ma.audioClips = new System.Collections.Generic.List<AudioClip> { new AudioClip(), new AudioClip() };

		Make("FullBlock", ui, new Vector3(0, 0, 9), typeof(SpriteRenderer), typeof(BoxCollider2D)).GetComponent<Collider2D>().enabled = false;
		Make("AbsoluteBlock", ui, new Vector3(0, 0, 8), typeof(BoxCollider2D)).GetComponent<Collider2D>().enabled = false;

		GameObject inventory = Make("Inventory", ui, new Vector3(0, -6.5f, 9));
		GameObject panel = Make("GUI_Panel", inventory.transform, new Vector3(0, 0, 0), typeof(SpriteRenderer));
		Blank(panel.AddComponent<GUI_Panel>()).SP = GUI_Panel.State.up;
		Make("inventory_text_game", inventory.transform, new Vector3(0, 0.5f, 0), typeof(TextMesh));
		for (int i = 1; i <= 7; i++)
		{
			GameObject slot = Make("Slot_" + i, panel.transform, new Vector3(-3.6f + i * 0.9f, 0, -0.1f), typeof(SpriteRenderer), typeof(BoxCollider2D));
			Make("count", slot.transform, typeof(TextMesh), typeof(MeshRenderer));
			slot.AddComponent<PickInventory>();
		}
		Make("Btn_Minus", panel.transform, new Vector3(-3.2f, 0, -0.1f), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(BtnMinusPlus));
		Make("Btn_Plus", panel.transform, new Vector3(3.2f, 0, -0.1f), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(BtnMinusPlus));
		Blank(Make("BtnLock", panel.transform, new Vector3(6.2f, 0, -0.1f), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(AudioSource)).AddComponent<LockPanel>());
		Make("BlockItem", ui, new Vector3(0, 0, 8), typeof(PolygonCollider2D)).GetComponent<Collider2D>().enabled = false;
		GameObject menu = Make("Menu", panel.transform, new Vector3(5.5f, 0, -0.1f), typeof(SpriteRenderer), typeof(BoxCollider2D));
		Make("Text", menu.transform, typeof(TextMesh));
		Blank(menu.AddComponent<MenuPause>());

		// The diary: its button on the panel, and the book itself with its close button.
		GameObject diaryBook = Make("Diary", ui, new Vector3(0, 0, 4), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(BaseDiary));
		GameObject diaryClose = Make("BtnCloseDiary", diaryBook.transform, new Vector3(4, 2.5f, -0.1f), typeof(SpriteRenderer), typeof(BoxCollider2D));
		Blank(diaryClose.AddComponent<CloseDiary>()).Diary = diaryBook;
		DiaryPages(diaryBook.GetComponent<BaseDiary>());
		GameObject diary = Make("GUI_diary", panel.transform, new Vector3(-5.5f, 0, -0.1f), typeof(SpriteRenderer), typeof(BoxCollider2D));
		OpenDiary openDiary = diary.AddComponent<OpenDiary>();
		openDiary.Diary = diaryBook;
		openDiary.BtnClose = diaryClose.transform;
		Make("interface_state_dnevnik_shadow", panel.transform, typeof(SpriteRenderer));
		Make("diaryClip", panel.transform, new Vector3(-5.5f, 0, -0.2f), typeof(SpriteRenderer), typeof(Animator));
		Make("BlackPanel", ui, new Vector3(0, 0, 6), typeof(SpriteRenderer));

		// The loupe, the hourglass with Vinsent, and the map's compass.
		GameObject loupe = Make("GUI_loupe", panel.transform, new Vector3(-4.7f, 0, -0.1f), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(Animator), typeof(HintInScene));
		loupe.AddComponent<Loupe>()._lupaTexture = Make("lupa_texture", ui, new Vector3(0, 0, 3), typeof(SpriteRenderer));
		loupe.GetComponent<Loupe>()._LupeNotFound_ID = "LupeNotFound";
		Make("BlockLupe", ui, new Vector3(0, 0, 7), typeof(BoxCollider2D)).GetComponent<Collider2D>().enabled = false;
		GameObject hourglass = Make("GUI_hourglass", panel.transform, new Vector3(4.7f, 0, -0.1f), typeof(SpriteRenderer), typeof(BoxCollider2D));
		hourglass.GetComponent<Collider2D>().enabled = false;
		RecoveryHint rh = hourglass.AddComponent<RecoveryHint>();
		rh.Clock = Make("Clock", hourglass.transform, typeof(SpriteRenderer), typeof(Animator));
		rh.ClockGame = Make("ClockGame", hourglass.transform, typeof(SpriteRenderer), typeof(Animator));
		rh.Clock.SetActive(false);
		rh.ClockGame.SetActive(false);
		Blank(hourglass.AddComponent<PlayVinsent>());
		Make("Vinsent", panel.transform, typeof(MeshRenderer));
		Make("GUI_compas", panel.transform, new Vector3(3.9f, 0, -0.1f), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(OpenMap));
		GameObject windowIcons = Make("WindowIcons", ui, new Vector3(0, 0, 5), typeof(SpriteRenderer), typeof(BoxCollider2D));
		Make("ico", windowIcons.transform, typeof(SpriteRenderer));
		GameObject ok = Make("BtnWindowIco", windowIcons.transform, new Vector3(0, -1.5f, -0.1f), typeof(SpriteRenderer), typeof(BoxCollider2D));
		Make("Text", ok.transform, typeof(TextMesh));
		Blank(ok.AddComponent<BtnWindowIco>());
		Make("pos_names", windowIcons.transform, new Vector3(0, -1, 0));
		Make("names", windowIcons.transform, typeof(GUIText));
		Make("names_shadow", windowIcons.transform, typeof(GUIText));
		windowIcons.AddComponent<WindowIcons>();

		GameObject windows = Make("Windows", ui);
		GameObject options = Make("MenuOptions", windows.transform);
		MenuOptions mo = options.AddComponent<MenuOptions>();
		mo.Volume_1 = Make("Volume_1", options.transform, typeof(AudioSource)).GetComponent<AudioSource>();
		mo.Volume_2 = Make("Volume_2", options.transform, typeof(AudioSource)).GetComponent<AudioSource>();
		mo.Volume_3 = Make("Volume_3", options.transform, typeof(AudioSource)).GetComponent<AudioSource>();
		Make("MenuExit", windows.transform, typeof(MenuExit));
		Make("MenuCredits", windows.transform, typeof(MenuCredits));
		Make("MenuInput", windows.transform, typeof(MenuInput));
		Make("SelectProfileMenu", windows.transform, typeof(SelectProfileMenu));
		Make("MenuAgain", windows.transform, typeof(MenuAgain));
		Make("ChoiseMove", windows.transform, typeof(ChoiseMove));

		// The map: a pin for each location scene and its close button.
		GameObject map = Make("GlobalMap", ui, typeof(GlobalMap));
		for (int i = 0; i <= 38; i++)
		{
			string n = i == 0 ? "scene" : "scene" + i.ToString("00");
			GameObject pin = Make(n, map.transform, new Vector3(-3.5f + i % 8, 2f - i / 8, -0.1f), typeof(SpriteRenderer), typeof(BoxCollider2D));
			pin.AddComponent<Location>().nameLevel = n;
			pin.AddComponent<HintMap>().ready = true;
		}
		Make("map_close", map.transform, new Vector3(4.2f, 2.6f, -0.1f), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(CloseMap));
	}

	/// <summary>
	/// The frame of a location scene: the background that restores the saved state (LoadScenes), the
	/// click blocker under close-ups and the back button. The content adds the scene's own objects.
	/// </summary>
	public static void Location(string previous, Action content)
	{
		GameObject background = Make("Background", null, new Vector3(0, 0, 10), typeof(SpriteRenderer), typeof(AudioSource));
		background.tag = "Music_Snd";
		Make("Blockirator", null, new Vector3(0, 0, 2), typeof(SpriteRenderer), typeof(PolygonCollider2D), typeof(Blockirator_script));
		Make("KPplane", null, new Vector3(0, 0.5f, -4), typeof(MeshRenderer)).transform.localScale = new Vector3(0.18f, 1, 0.18f);
		GameObject back = Make("Previus", null, new Vector3(0, -3, 1), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintChangeScene), typeof(PreviousScenes));
		back.GetComponent<HintChangeScene>().LocationScene = previous;
		if (content != null) content();
		background.AddComponent<LoadScenes>().PreviousScenes = previous;
	}

	/// <summary>
	/// The frame of a hidden-object scene: the background that restores it (HOG_STARTER), the click
	/// blocker, the back button and the list panel with its nine labels. Returns the blocker that
	/// complex finds raise.
	/// </summary>
	public static GameObject HogScene(string previous)
	{
		GameObject background = Make("Background", null, new Vector3(0, 0, 10), typeof(SpriteRenderer), typeof(AudioSource));
		background.tag = "Music_Snd";
		background.AddComponent<HOG_STARTER>().PreviousScenes = previous;
		Make("Blockirator", null, new Vector3(0, 0, 2), typeof(SpriteRenderer), typeof(PolygonCollider2D)).GetComponent<Collider2D>().enabled = false;
		Make("Previus", null, new Vector3(0, -3, 1), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(PreviousScenes));
		GameObject block = Make("BlockComplex", null, new Vector3(0, 0, 1.5f), typeof(BoxCollider2D));
		block.GetComponent<Collider2D>().enabled = false;
		GameObject panel = Make("inventory_hog", null, new Vector3(0, -3.3f, 5), typeof(SpriteRenderer), typeof(BoxCollider2D));
		for (int i = 1; i <= 9; i++)
		{
			Vector3 at = new Vector3(-4.8f + (i - 1) % 3 * 3.2f, 0.4f - (i - 1) / 3 * 0.4f, 0);
			Make("p_" + i, panel.transform, at);
			Make("pos_" + i, panel.transform, at, typeof(GUIText));
			Make("pos_" + i + "_t", panel.transform, at, typeof(GUIText));
		}
		return block;
	}

	/// <summary>The opening movie, which leads to the first scene.</summary>
	public static void Intro()
	{
		GameObject movie = Make("Movies_Intro", null, new Vector3(0, 0, 1), typeof(MeshRenderer), typeof(AudioSource));
		movie.AddComponent<Movie>().MT = new MovieTexture { duration = 30f };
		movie.GetComponent<MeshRenderer>().enabled = false;
		Make("Intro", null, typeof(AudioSource), typeof(Intro)).GetComponent<Intro>().ID = "IntroCaption";
	}

	/// <summary>The first scene: the logo, the main menu's buttons and texts, and the persistent interface.</summary>
	public static void MainMenu()
	{
		Persistent();
		string[] texts = { "play", "options", "cridits", "exit" };
		string[] captions = { "Play", "Options", "Credits", "Exit" };
		string[] buttons = { "btn_Play", "btn_Options", "btn_Credits", "btn_Exit" };
		for (int i = 0; i < 4; i++)
		{
			GameObject button = Make(buttons[i], null, new Vector3(0, 1.5f - i, 0), typeof(SpriteRenderer), typeof(BoxCollider2D));
			Blank(button.AddComponent<MainMenuBtn>());
			Make(texts[i], button.transform, typeof(GUIText)).GetComponent<GUIText>().text = captions[i];
		}
		Blank(Make("btn_Profile", null, new Vector3(-4, 2.5f, 0), typeof(SpriteRenderer), typeof(BoxCollider2D)).AddComponent<MainMenuBtn>());
		Make("Welcome", null, new Vector3(-4, 3, 0), typeof(TextMesh));
		Make("NickName", null, new Vector3(-4, 2.8f, 0), typeof(TextMesh));
		Make("ClickHere", null, new Vector3(-4, 2.6f, 0), typeof(TextMesh));
		Make("MainMenu", null, typeof(MainMenu));
		// After the menu: Logo.Start uses MainMenu.MM at once (and so does PlayLogos when there are no splash images).
		Make("logo", null, new Vector3(0, 0, -1), typeof(SpriteRenderer), typeof(Logo));
	}
}
