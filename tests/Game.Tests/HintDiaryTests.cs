// Hints (J13), the loupe (J14), the diary (J15), tips (J17), movies (J19) and info cards (J24),
// played in scene13 (a box the hint points at, the way to scene15) and scene15 (the diary, the tip
// question, an info card, a spot for the loupe).
using System.Linq;
using System.Xml.Linq;
using UnityEngine;
using Xunit;

public class HintDiaryTests
{
	/// <summary>
	/// Loads the save file afresh on each call, so every assertion sees what the game has written
	/// to disk by that moment.
	/// </summary>
	static XElement Save() { return XDocument.Load(Play.SaveFile("Hana")).Root; }
	/// <summary>
	/// The text last set on the main camera's Message_script, which these tests read for the game's
	/// replies.
	/// </summary>
	static string Message() { return Camera.main.GetComponent<Message_script>()._setMes; }
	static Vector3 At(string name) { return GameObject.Find(name).transform.position; }

	/// <summary>
	/// Hana's save from earlier play: the loupe and a full hourglass, the map's states ("scene15=openDiactivate"),
	/// other items; then Play resumes in that scene.
	/// </summary>
	static void Resume(string scene, int mode, string[] map, params string[] items)
	{
		Play.StartWithProfile("Hana");
		PlayerPrefs.SetInt("Hana_Mode", mode);
		CoreGame.SaveProfile.CreateAccountSave("Hana");
		// The loupe item is appended to the given items, so every resumed save holds it; each item
		// is saved with both counts at 1.
		foreach (string item in items.Append("interface_anim_lypa")) CoreGame.SaveProfile.SaveInventory(item, 1, 1);
		CoreGame.SaveProfile.SaveHintProgress(1f);
		// Each entry is split at '=' into location and state, so "scene13=curLocDiactiv" saves
		// state curLocDiactiv for scene13; an entry without '=' throws.
		foreach (string s in map) CoreGame.SaveProfile.SaveMap(s.Split('=')[0], s.Split('=')[1]);
		CoreGame.SaveProfile.SaveCurrentScenes(scene);
		Play.Click("btn_Play");
		// The two-second wait lets the saved scene load; the assertion then stops a test at once
		// if it resumed in the wrong scene.
		Host.Wait(2f);
		Assert.Equal(scene, Application.loadedLevelName);
	}

	/// <summary>Where the hint's glow lands: it flies from the hourglass and is gone on arrival.</summary>
	static Vector3 HintLands()
	{
		GameObject glow = GameObject.Find("mover_Inv(Clone)");
		Assert.True(glow != null, "no hint flies");
		Vector3 at = glow.transform.position;
		// Records the position before each frame, so when the glow is gone at holds where it last
		// was; after 100 frames the loop ends even if it still flies.
		for (int i = 0; i < 100 && glow != null; i++) { at = glow.transform.position; Host.Frame(); }
		// z is set to 0, so callers compare with an object at z 0 or add the target's z back, as
		// the map test does.
		return new Vector3(at.x, at.y, 0);
	}

	[Fact]
	public void TheHourglassPointsAtALiveObjectRechargesThenPointsAtTheExitTheObjectOpened()
	{
		Resume("scene13", 2, new[] { "scene13=curLocDiactiv", "scene15=openDiactivate" });
		GameObject hourglass = GameObject.Find("GUI_hourglass");
		Host.Click(hourglass);
		Host.Click(hourglass);
		// Two quick clicks: a second hint must not launch while one flies, so only one glow
		// exists.
		Assert.Single(Object.FindObjectsOfType<Transform>(), t => t.name == "mover_Inv(Clone)");
		// Progress drops below 1 as soon as the hint is used, and is back to "1" one second after
		// landing, which is the recharge.
		Assert.True(float.Parse((string)Save().Element("Panel").Element("HintProgres")) < 1f);
		Assert.Equal(At("box_13"), HintLands());
		Host.Wait(1f);
		Assert.Equal("1", (string)Save().Element("Panel").Element("HintProgres"));

		// Clicking box_13 opens scene15 in the map; the recharged hourglass then points at the
		// exit zone_15 instead of the box.
		Play.Click("box_13");
		Assert.Equal("openActivate", (string)Save().Element("Map").Element("scene15"));
		Host.Click(hourglass);
		Assert.Equal(At("zone_15"), HintLands());
		Play.NoExceptions();
	}

	[Fact]
	public void WithNoLiveObjectNorOpenExitTheHourglassOpensTheMapAtTheMarkedLocation()
	{
		// Here scene13 is the active location, scene04 is open and the map item is held; once
		// box_13 leaves scene15 closed, the hint has nothing in the scene to point at and opens
		// the map.
		Resume("scene13", 2, new[] { "scene13=curLocActiv", "scene04=openActivate" }, "scenes_00_map");
		Play.Click("box_13");
		Assert.Equal("closeActive", (string)Save().Element("Map").Element("scene15"));
		Play.Click("GUI_hourglass");
		Assert.True(GlobalMap.GM.Open);
		// HintLands drops z, so scene04's z is added back before comparing with its full position.
		Assert.Equal(At("scene04"), HintLands() + new Vector3(0, 0, At("scene04").z));
		// Opening the map this way switches the current location's state from curLocActiv to
		// curLocDiactiv.
		Assert.Equal("curLocDiactiv", (string)Save().Element("Map").Element("scene13"));
		Play.NoExceptions();
	}

	[Fact]
	public void InExpertModeTheHourglassOnlySaysSo()
	{
		// Mode 3 gives no glow, only a message, and the full hint progress is not spent.
		Resume("scene13", 3, new[] { "scene13=curLocDiactiv" });
		Play.Click("GUI_hourglass");
		Assert.Null(GameObject.Find("mover_Inv(Clone)"));
		Assert.Equal("No hints in Expert mode", Message());
		Assert.Equal("1", (string)Save().Element("Panel").Element("HintProgres"));
		Play.NoExceptions();
	}

	[Fact]
	public void TheLoupeMissesThenFindsTheHiddenSpotWhoseHintItSaves()
	{
		Resume("scene15", 2, new string[0]);
		Play.Click("GUI_loupe");
		// A click away from the hidden spot: the game says nothing is there, takes the loupe out
		// of hand and leaves the tag HiddenObject.
		Host.ClickAt(new Vector3(3, -2, 0));
		Host.Wait(2f);
		Assert.Equal("Nothing hidden here.", Message());
		Assert.False(GlobalConstant._lupeInHand);
		Assert.Equal("HiddenObject", GameObject.Find("s15_hidden").tag);

		Play.Click("GUI_loupe");
		Host.ClickAt(At("s15_hidden"));
		Host.Wait(2f);
		// Finding the spot retags it HINT both in the scene and in the save, marks its hint state
		// True, and shows the loupe again.
		Assert.Equal("HINT", GameObject.Find("s15_hidden").tag);
		Assert.Equal("HINT", (string)Save().Element("scenes_scene15").Element("s15_hidden").Attribute("Tag"));
		Assert.Equal("True", (string)Save().Element("scenaHint_scene15").Element("s15_hidden").Attribute("State"));
		Assert.True(GameObject.Find("GUI_loupe").GetComponent<SpriteRenderer>().enabled);
		Play.NoExceptions();
	}

	[Fact]
	public void TheDiaryIsPickedUpOpenedClosedAndItsPageComesBackWhenTheProfileLoadsAgain()
	{
		Resume("scene15", 2, new string[0], "pero_zone");
		Play.Click("dnevnik");
		Host.Wait(1.5f);
		// Picking up dnevnik destroys it and writes page1 to the save at once.
		Assert.Null(GameObject.Find("dnevnik"));
		Assert.Equal("True", (string)Save().Element("Diary").Element("page1").Attribute("State_1"));
		Play.Click("GUI_diary");
		Host.Wait(1.5f);
		Assert.True(BaseDiary.BD.open);
		// Open and closed are told apart by position: the open diary sits at (0.4, 0.95, -7.3),
		// the closed one is parked at (30, 30, -9.3).
		Assert.Equal(new Vector3(0.4f, 0.95f, -7.3f), At("Diary"));
		Play.Click("BtnCloseDiary");
		Host.Wait(1.5f);
		Assert.False(BaseDiary.BD.open);
		Assert.Equal(new Vector3(30, 30, -9.3f), At("Diary"));

		// After a save, exit and reload, the page's text must still be shown from the saved page1
		// entry.
		Play.SaveExitAndPlay(Application.loadedLevelName);
		Play.Click("GUI_diary");
		Host.Wait(1.5f);
		Assert.True(BaseDiary.BD.open);
		TextMesh page = GameObject.Find("page1").GetComponentInChildren<TextMesh>();
		Assert.True(page.GetComponent<MeshRenderer>().enabled);
		Assert.Contains("I have found the diary.", page.text);
		Play.NoExceptions();
	}

	[Fact]
	public void TheTipsQuestionIsAnsweredThenTheTipItShowsIsSkipped()
	{
		Resume("scene", 1, new string[0]);
		Assert.True(Play.Shows("Would you like tips while you play?"));
		// Yes stores 1 in Hana_Tutor and the first tip follows; skipping it stores 0 and marks
		// Tutorial_2 as Delete in the scene's save.
		Play.Button("Yes");
		Assert.Equal(1, PlayerPrefs.GetInt("Hana_Tutor"));
		Assert.False(Play.Shows("Would you like tips while you play?"));
		Assert.True(Play.Shows("Pick up the diary from the table."));

		// The skip button is drawn beside its "Skip" label, after the tip's close cross.
		Host.ClickScreen(Host.Drawn.Last(d => d.isButton && d.text == "").screenRect.center);
		Host.Wait(0.5f);
		Assert.False(Play.Shows("Pick up the diary from the table."));
		Assert.Equal(0, PlayerPrefs.GetInt("Hana_Tutor"));
		Assert.Equal("Delete", (string)Save().Element("scenes_scene").Element("Tutorial_2"));
		Play.NoExceptions();
	}

	[Fact]
	public void AnInfoCardOpensWritesItsDiaryPageAndClosesOnAClick()
	{
		Resume("scene15", 2, new string[0]);
		Play.Click("ie_15");
		Host.Wait(1f);
		// The card opens at (0, 0, -5) and a click on it parks it at (30, 30, 0); opening also
		// writes page2 to the diary save.
		Assert.Equal(new Vector3(0, 0, -5), At("ie_15_card"));
		Assert.True(Play.Shows("An old letter, pinned to the wall."));
		Assert.Equal("True", (string)Save().Element("Diary").Element("page2").Attribute("State_1"));
		Play.Click("ie_15_card");
		Host.Wait(1f);
		Assert.Equal(new Vector3(30, 30, 0), At("ie_15_card"));
		Play.NoExceptions();
	}

	[Fact]
	public void TheIntroPlaysAndIsSkippedIntoTheFirstSceneAndSavedAsSeen()
	{
		// A new profile with no save: btn_Play then Casual starts the Intro scene with its movie
		// playing.
		Play.StartWithProfile("Hana");
		Play.Click("btn_Play");
		Play.Button("Casual");
		Host.Wait(2f);
		Assert.Equal("Intro", Application.loadedLevelName);
		Assert.True(GameObject.Find("Movies_Intro").GetComponent<Movie>().playing);
		Play.Button("Skip");
		Host.Wait(2f);
		Assert.Equal("scene", Application.loadedLevelName);
		Assert.Equal("scene", (string)Save().Element("CurrentScenes"));
		// Skipping still marks Movies_Intro as Delete in the Intro scene's save, and CurrentScenes
		// now holds "scene".
		Assert.Equal("Delete", (string)Save().Element("scenes_Intro").Element("Movies_Intro"));
	}

	[Fact]
	public void UnskippedTheIntroShowsItsCaptionAndEndsAfterItsLength()
	{
		Play.StartWithProfile("Hana");
		Play.Click("btn_Play");
		Play.Button("Casual");
		// The caption is shown 23 seconds in; at 28 seconds Intro is still loaded and by 32 the
		// game is in "scene", so the intro ends between those two times.
		Host.Wait(23f);
		Assert.True(Play.Shows("Weeks later, the letter led me here."));
		Host.Wait(5f);
		Assert.Equal("Intro", Application.loadedLevelName);
		Host.Wait(4f);
		Assert.Equal("scene", Application.loadedLevelName);
		Assert.Equal("Delete", (string)Save().Element("scenes_Intro").Element("Movies_Intro"));
	}
}
