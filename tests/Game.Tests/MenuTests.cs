/*
 * Drives the main menu as a player would, with simulated clicks, key presses and timed waits, and
 * checks the results in PlayerPrefs, the profile's save file and the texts on screen. The tests
 * cover the create box, profile switching and deletion, options, credits, exit, the pause menu,
 * cursor zones, menu music and the message bar. Each test begins with Play.Start or a helper built
 * on it, so every test gets a new user folder and starts without prefs or saves from earlier
 * tests.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>Clicks a point of a menu window, given in the windows' 1366-wide layout.</summary>
	static void ClickWindow(float x, float y)
	{
		// Both coordinates are scaled by the same factor, Screen.width / 1366. On a 683-wide
		// screen the factor is 0.5, so (757, 270) becomes (378.5, 135).
		Host.ClickScreen(new Vector2(x, y) * (Screen.width / 1366f));
		// The half-second wait lets the click take effect before the caller asserts anything.
		Host.Wait(0.5f);
	}

	/// <summary>
	/// This finds the object named "NickName" and reads its TextMesh, which is where the menu shows
	/// the current profile's name.
	/// </summary>
	static string NickName() { return GameObject.Find("NickName").GetComponent<TextMesh>().text; }

	[Fact]
	public void FirstStartWithoutProfileOpensTheCreateBoxThenTheMenuShowsTheName()
	{
		Play.Start();
		Assert.True(Play.Shows("Enter your name"));
		Assert.Equal("MainMenu", Application.loadedLevelName);

		// CreateProfile types the name and presses Ok. "User" then holds the name of the current
		// profile.
		Play.CreateProfile("Anna");
		Assert.Equal("Anna", PlayerPrefs.GetString("User"));
		Assert.Equal("Anna", NickName());
		Assert.False(Play.Shows("Enter your name"));

		// The next launch keeps the profile (its save is where the start-up check looks) and shows its name.
		Play.Launch();
		// Launch reloads the menu in the same user folder. The first profile's name is kept under
		// "Profile_1", and that is what stops the create box from opening again.
		Assert.Equal("Anna", PlayerPrefs.GetString("Profile_1"));
		Assert.Equal("Anna", NickName());
		Assert.True(MainMenu.MM.ShowWindow);
		Assert.False(Play.Shows("Enter your name"));
	}

	[Fact]
	public void ProfilesAreCreatedSelectedAndDeletedWithTheirSaves()
	{
		Play.StartWithProfile("Anna");
		Assert.Equal("Anna", PlayerPrefs.GetString("Profile_1"));
		// A new profile is given a sound value of 0.7 under Volume_2 and a music value of 0.5
		// under Volume_3.
		Assert.Equal(0.7f, PlayerPrefs.GetFloat("Anna_Volume_2"));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("Anna_Volume_3"));
		Assert.True(File.Exists(Play.SaveFile("Anna")));

		Play.Click("btn_Profile");
		Play.Button("Create");
		Play.CreateProfile("Bob");
		Assert.Equal("Bob", PlayerPrefs.GetString("User"));

		Play.Click("btn_Profile");
		Play.Button("Anna");
		Play.Button("Ok");
		Assert.Equal("Anna", PlayerPrefs.GetString("User"));
		Assert.Equal("Anna", NickName());

		Play.Click("btn_Profile");
		Play.Button("Delete");
		Play.Button("Yes");
		// After the current profile is deleted, the one that remains becomes current. The deleted
		// profile's prefixed keys and its save file are removed as well.
		Assert.Equal(new[] { "Bob" }, Profile.GetListProfile());
		Assert.Equal("Bob", PlayerPrefs.GetString("User"));
		Assert.False(PlayerPrefs.HasKey("Anna_Volume_1"));
		Assert.False(File.Exists(Play.SaveFile("Anna")));
	}

	[Fact]
	public void ADuplicateOrEmptyNameIsRefusedWithTheErrorBox()
	{
		Play.StartWithProfile("Anna");
		Play.Click("btn_Profile");
		Play.Button("Create");
		Play.CreateProfile("Anna");
		Assert.True(Play.Shows("This name can't be used"));

		Play.Button("Ok");
		Assert.True(Play.Shows("Enter your name"));
		// Pressing Return with the name field empty submits an empty name. It is refused with the
		// same box, and the profile list still holds one name.
		Host.PressKey(KeyCode.Return);
		Host.Wait(0.5f);
		Assert.True(Play.Shows("This name can't be used"));
		Assert.Equal(new[] { "Anna" }, Profile.GetListProfile());
	}

	[Fact]
	public void PlayOnANewProfileAsksTheDifficultyThenLoadsTheIntro()
	{
		Play.StartWithProfile("Anna");
		Play.Click("btn_Play");
		Assert.True(Play.Shows("Choose the difficulty"));

		Play.Button("Casual");
		Host.Wait(1.5f);
		Assert.Equal("Intro", Application.loadedLevelName);
		// Choosing Casual stores Mode 1 for the profile, and the save records Intro as the current
		// scene.
		Assert.Equal(1, PlayerPrefs.GetInt("Anna_Mode"));
		Assert.Contains("<CurrentScenes>Intro</CurrentScenes>", File.ReadAllText(Play.SaveFile("Anna")));
	}

	[Fact]
	public void OptionsChangeTheVolumesScreenCursorAndTutorialAndOkCloses()
	{
		Play.StartWithProfile("Anna");
		Play.Click("btn_Options");
		Assert.True(Play.Shows("Full screen"));

		// Each click lands on a bar in the 1366-wide layout, and the value it sets is noted beside
		// it.
		ClickWindow(757, 270);   // Sound bar at a quarter: 0.2
		ClickWindow(917, 335);   // Music bar at three quarters: 0.8
		ClickWindow(837, 399);   // Effects bar at the middle: 0.5
		Assert.Equal(0.2f, PlayerPrefs.GetFloat("Anna_Volume_2"), 3);
		Assert.Equal(0.8f, PlayerPrefs.GetFloat("Anna_Volume_3"), 3);
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("Anna_Volume_1"), 3);
		// The music source takes the new music value at once, without waiting for Ok.
		Assert.Equal(0.8f, MainAudio.MA.audioSource.volume, 3);

		// These three points are the toggles in the row at y 469.
		ClickWindow(650, 469);   // full screen
		ClickWindow(420, 469);   // system cursor
		ClickWindow(880, 469);   // tutorial
		Assert.False(Screen.fullScreen);
		Assert.True(GlobalConstant.SystemCursors);
		Assert.Equal(1, PlayerPrefs.GetInt("Anna_SystemCursor"));
		Assert.False(GlobalConstant.Tutorial);
		Assert.Equal(0, PlayerPrefs.GetInt("Anna_Tutor"));

		Play.Button("Ok");
		Assert.False(Play.Shows("Full screen"));
		Assert.True(MainMenu.MM.ShowWindow);

		// A new profile starts with the game's cursor, so its first click on the toggle turns the system cursor on.
		Play.Click("btn_Profile");
		Play.Button("Create");
		Play.CreateProfile("Bob");
		Play.Click("btn_Options");
		ClickWindow(420, 469);
		// The setting is stored per profile under a key with the profile's name as prefix. One
		// click therefore gives Bob 1, even though Anna already has it on.
		Assert.Equal(1, PlayerPrefs.GetInt("Bob_SystemCursor"));
	}

	[Fact]
	public void CreditsTurnTheirPagesAndExitAsksYesOrNo()
	{
		Play.StartWithProfile("Anna");
		// Ok while the window still fades in closes it.
		Host.Click(GameObject.Find("btn_Credits"));
		Assert.True(Host.ClickButton("Ok"));
		Host.Wait(1f);
		Assert.False(Play.Shows("Producer's name"));
		Assert.True(MainMenu.MM.ShowWindow);

		Play.Click("btn_Credits");
		Assert.True(Play.Shows("Producer's name"));
		// The point (883, 559) turns to the next page, and (491, 559) turns back one page.
		ClickWindow(883, 559);
		Assert.True(Play.Shows("Second programmer's name"));
		ClickWindow(883, 559);
		Assert.True(Play.Shows("Second animator's name"));
		ClickWindow(491, 559);
		Assert.True(Play.Shows("Second programmer's name"));
		Play.Button("Ok");
		Assert.True(MainMenu.MM.ShowWindow);

		Play.Click("btn_Exit");
		Assert.True(Play.Shows("Do you really want to quit?"));
		Play.Button("No");
		Assert.True(MainMenu.MM.ShowWindow);
		Play.Click("btn_Exit");
		Play.Button("Yes");
		// Host.Quitting records that Yes asked the program to quit, so the test run keeps going.
		Assert.True(Host.Quitting);
	}

	[Fact]
	public void PlayAfterAFinishedGameAsksToPlayAgain()
	{
		Play.StartWithProfile("Anna");
		// The flag is set directly instead of playing the game to its end.
		PlayerPrefs.SetInt("Anna_CompliteGame", 1);   // as the end of the game leaves it
		Play.Click("btn_Play");
		Assert.True(Play.Shows("You have finished the game. Play it again?"));
		Play.Button("Cancel");
		Assert.True(MainMenu.MM.ShowWindow);

		Play.Click("btn_Play");
		// Okay starts the game over, so the difficulty question comes back.
		Play.Button("Okay");
		Assert.True(Play.Shows("Choose the difficulty"));
	}

	[Fact]
	public void EscapeOrTheMenuButtonPausesPlayResumesSaveAndExitReturnsToTheMenu()
	{
		// Scenes.Location(null, null) builds a bare location called "scene", and the profile
		// resumes there.
		Play.ResumeIn("Anna", "scene", () => Scenes.Location(null, null));
		Animator animator = GameObject.Find("diaryClip").GetComponent<Animator>();
		Host.PressKey(KeyCode.Escape);
		Host.Wait(0.5f);
		Assert.True(Play.Shows("Pause"));
		// Pausing stops all audio through AudioListener and freezes the diary animator by setting
		// its speed to 0.
		Assert.True(AudioListener.pause);
		Assert.Equal(0f, animator.speed);

		Play.Button("Play");
		Assert.False(Play.Shows("Pause"));
		Assert.False(AudioListener.pause);
		Assert.Equal(1f, animator.speed);

		// The "Menu" object opens the same pause window as Escape.
		Play.Click("Menu");
		Assert.True(Play.Shows("Pause"));
		Play.Button("Save and exit");
		Host.Wait(1f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.True(MainMenu.MM.ShowWindow);
		Assert.Equal("Anna", NickName());
	}

	[Fact]
	public void ACursorZoneSetsItsCursorUntilTheMouseLeaves()
	{
		Play.ResumeIn("Anna", "scene", () => Scenes.Location(null, delegate
		{
			// The zone is built with a sprite, a 2D collider and a CursorZone, and placed at x 3
			// with the Forvard cursor.
			GameObject exit = Scenes.Make("zone_exit", null, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(CursorZone));
			exit.transform.position = new Vector3(3, 0, 0);
			exit.GetComponent<CursorZone>().State = CursorChange.StateCursor.Forvard;
		}));
		Play.Click("zone_exit");
		Assert.Equal(CursorChange.StateCursor.Forvard, CursorChange.Cursor.SC);
		// A click at (10, 300) moves the pointer off the zone, and the cursor goes back to
		// Default.
		ClickWindow(10, 300);
		Assert.Equal(CursorChange.StateCursor.Default, CursorChange.Cursor.SC);
	}

	[Fact]
	public void TheMenuMusicPlaysAtTheSavedVolume()
	{
		Play.StartWithProfile("Anna");
		Play.Click("btn_Options");
		ClickWindow(917, 335);   // Music bar: 0.8
		Play.Button("Ok");

		// On a new launch the menu music plays the menu clip at the stored music value.
		Play.Launch();
		AudioSource music = MainAudio.MA.audioSource;
		Assert.Equal(0.8f, music.volume, 3);
		Assert.True(music.isPlaying);
		Assert.Same(MainAudio.MA.MenuClip, music.clip);
	}

	[Fact]
	public void AMessageShowsInTheBarThenTheNextOneThenGoes()
	{
		Play.StartWithProfile("Anna");
		Message_script bar = Camera.main.GetComponent<Message_script>();
		// Writing _messageContent is enough to show the text. A new value replaces the old one,
		// and the text is gone within about 5.5 seconds more.
		bar._messageContent = "The door is locked";
		Host.Wait(0.5f);
		Assert.True(Play.Shows("The door is locked"));
		bar._messageContent = "It needs a key";
		Host.Wait(0.5f);
		Assert.False(Play.Shows("The door is locked"));
		Assert.True(Play.Shows("It needs a key"));
		Host.Wait(5.5f);
		Assert.False(Play.Shows("It needs a key"));
	}
}
