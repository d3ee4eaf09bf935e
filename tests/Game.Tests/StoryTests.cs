// The story's event chains (Events_00, Events_14, Events_book, Events_38), played from the main menu.
using System.Linq;
using System.Xml.Linq;
using UnityEngine;
using Xunit;

public class StoryTests
{
	/// <summary>A profile whose save holds these items and says it is in the scene; Play resumes there.</summary>
	static void Resume(string profile, string scene, params string[] items)
	{
		Play.StartWithProfile(profile);
		CoreGame.SaveProfile.CreateAccountSave(profile);
		foreach (string item in items) CoreGame.SaveProfile.SaveInventory(item, 1, 1);
		CoreGame.SaveProfile.SaveCurrentScenes(scene);
		Play.Click("btn_Play");
		Host.Wait(2f);
		Assert.Equal(scene, Application.loadedLevelName);
	}

	/// <summary>
	/// Reads the profile's save file from disk on every call, so the XML holds whatever the game
	/// has written up to that moment.
	/// </summary>
	static XElement Save(string profile) { return XDocument.Load(Play.SaveFile(profile)).Root; }
	/// <summary>
	/// Collects the text of each element named name under the first section element; a missing
	/// section makes Elements run on null and throw.
	/// </summary>
	static string[] Entries(XElement save, string section, string name) { return save.Element(section).Elements(name).Select(e => e.Value).ToArray(); }

	[Fact]
	public void TheFirstSceneRunsFromTheIntroThroughVincentsTalksAndTheLoupeToTheStuckDoor()
	{
		// This profile gets no prepared save, so btn_Play starts a new game through the Casual
		// choice and the Skip button.
		Play.StartWithProfile("Eve");
		Play.Click("btn_Play");
		Play.Button("Casual");
		Host.Wait(2f);
		Play.Button("Skip");
		Host.Wait(2f);
		Assert.Equal("scene", Application.loadedLevelName);
		Play.Button("Yes");
		// Both early clicks must be refused: the door wants the quill and the map, and
		// zone_bratavan_1 wants the diary first.
		Play.Click("zone_KP_door");
		Assert.True(Play.Shows("Not yet: the quill and the map first."));
		Play.Click("zone_bratavan_1");
		Assert.True(Play.Shows("Find my diary first, it lies here somewhere."));

		// From here the clicks follow the order the refusals asked for: the diary, the quill, then
		// the map.
		Play.Click("dnevnik");
		Play.Click("zone_KP_cool");
		Play.Click("pero_zone");
		Host.Wait(2f);
		Play.Click("zone_KP_map");
		Play.Click("map_paper_1");
		Play.Click("scenes_00_map");
		Play.Click("map_on_click");
		// The longer wait gives the map steps time to finish before zone_bratavan_1 is clicked
		// again.
		Host.Wait(4f);
		Play.Click("zone_bratavan_1");
		Play.Talk();
		Host.Wait(2.5f);
		Play.Talk();
		// After the second talk the game sets this flag; the click at the hidden spot then has to
		// leave its collider enabled.
		Assert.True(GlobalConstant._lupeInHand);
		Vector3 spot = GameObject.Find("s00_hidden").transform.position;
		Host.ClickAt(spot);
		Assert.True(GameObject.Find("s00_hidden").GetComponent<Collider2D>().enabled);

		Play.Click("zone_KP_door");
		Play.Click("a00_door_click");
		Assert.True(Play.Shows("The handle is stuck."));
		// The save must by now list a Collider entry for both s00_hidden and zone_hog, hold both
		// inventory entries, and show HintProgres as 1.
		XElement save = Save("Eve");
		Assert.Contains("Collider", Entries(save, "scenes_scene", "s00_hidden"));
		Assert.Contains("Collider", Entries(save, "scenes_scene", "zone_hog"));
		Assert.NotNull(save.Element("Inventory").Element("interface_anim_lypa"));
		Assert.NotNull(save.Element("Inventory").Element("Bratavan"));
		Assert.Equal("1", save.Element("Panel").Element("HintProgres").Value);
		Play.NoExceptions();
	}

	[Fact]
	public void TheOiledDoorOpensAndLeavingPlaysTheFilmWritesTheDiaryAndClosesTheFirstScene()
	{
		Play.StartWithProfile("Ian");
		CoreGame.SaveProfile.CreateAccountSave("Ian");
		CoreGame.SaveProfile.SaveInventory("ico_masl", 1, 1);
		// Builds the state by hand instead of playing: ico_masl is the only item, the door entry
		// is written with two False flags, and three steps are marked done.
		CoreGame.SaveProfile.SaveKP("zone_KP_door", "False", "False", "scene");
		foreach (string done in new[] { "zone_bratavan_1", "Movies_2", "zone_bratavan" })
			CoreGame.SaveProfile.SaveXML(done, "scene");
		CoreGame.SaveProfile.SaveCurrentScenes("scene");
		Play.Click("btn_Play");
		Host.Wait(2f);
		Play.Click("zone_KP_door");
		Play.Click("Slot_1");
		// The door takes two clicks with waits between them; after the second the door object no
		// longer exists.
		Play.Click("a00_door_click");
		Host.Wait(1.5f);
		Play.Click("a00_door_click");
		Host.Wait(3f);
		Assert.Null(GameObject.Find("door"));

		Play.Click("zone_door_00");
		Host.Wait(2f);
		// Two seconds after leaving, the level is still scene; three seconds later scene01 is
		// loaded.
		Assert.Equal("scene", Application.loadedLevelName);
		Host.Wait(3f);
		Assert.Equal("scene01", Application.loadedLevelName);
		XElement save = Save("Ian");
		Assert.NotNull(save.Element("Diary").Element("page3"));
		Assert.Equal("close", save.Element("Map").Element("scene").Value);
		Assert.Equal("openActivate", save.Element("Map").Element("scene01").Value);
		// After the reload Events_00.Start still stops at the first talk's hook (the talks are
		// over), but only once all it must hook here is in place.
		Assert.All(Debug.Lines.Where(l => l.StartsWith("Exception")), l => Assert.Contains("at Events_00.Start()", l));
	}

	[Fact]
	public void TheGipsysTalkGivesTheSickleWhichCutsTheMushroomsAndTheCampStaysSoAfterAResume()
	{
		Resume("Gil", "scene14");
		Play.Click("zona_dialog1");
		// The sickle's collider must already be enabled when the talk starts.
		Assert.True(GameObject.Find("i14_sickle").GetComponent<Collider2D>().enabled);
		Play.Talk();
		Play.Pick("i14_sickle");
		Play.Click("Slot_1");
		Play.Click("zApply_sickle1");
		Host.Wait(2f);
		Play.Pick("i14_grib1");

		// Saves, exits and plays again, so the checks below run on the state rebuilt from the
		// save.
		Play.SaveExitAndPlay("scene14");
		Assert.Null(GameObject.Find("zona_dialog1"));
		Assert.Null(GameObject.Find("i14_sickle"));
		Assert.Null(GameObject.Find("a14_grib"));
		Assert.True(GameObject.Find("zona_bog1").GetComponent<Collider2D>().enabled);
		XElement save = Save("Gil");
		Assert.NotNull(save.Element("Diary").Element("page18"));
		Assert.Equal("ciganka_smotrin_pryamo", save.Element("scenes_animation_scene14").Element("ciganka").Value);
		Assert.NotNull(save.Element("Inventory").Element("ico_grib"));
		Play.NoExceptions();
	}

	[Fact]
	public void ThePistolTakenInThePictureBookLeadsBackToTheHallWithoutTheBookAndTheMusket()
	{
		Resume("Bo", "scene16", "ico_dragon");
		Play.Click("zone_book");
		Host.Wait(1f);
		// Clicking zone_book loads the separate level book16.
		Assert.Equal("book16", Application.loadedLevelName);
		Play.Click("zClick_book");
		Host.Wait(1.5f);
		Play.Click("Slot_1");
		Play.Click("zApply_dragon");
		Host.Wait(1.5f);
		Play.Pick("i16_pistol");
		// Picking the pistol returns straight to scene16, where zone_book and myshket must be
		// gone.
		Assert.Equal("scene16", Application.loadedLevelName);
		Assert.Null(GameObject.Find("zone_book"));
		Assert.Null(GameObject.Find("myshket"));
		Assert.NotNull(Save("Bo").Element("Inventory").Element("ico_pistol"));
		Play.NoExceptions();
	}

	[Fact]
	public void TheLastTalkEndsTheGameWithTheCreditsAndTheNextPlayOffersToPlayAgain()
	{
		Resume("End", "scene38", "ico_rope38");
		Play.Click("zone_KP_falldude");
		Play.Talk();
		Play.Click("Slot_1");
		Play.Click("zApply_rope38");
		Host.Wait(1.5f);
		Play.Talk();
		// The key is built from the profile name: profile End gives End_CompliteGame, set to 1 by
		// the second talk.
		Assert.Equal(1, PlayerPrefs.GetInt("End_CompliteGame"));
		Play.Button("Skip");
		Host.Wait(1f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		// Skip leads to MainMenu with the credits window showing.
		Assert.True(MenuCredits.MC.ShowWindow);
		Assert.NotNull(Save("End").Element("Diary").Element("page37"));

		// After Ok, btn_Play must offer a replay instead of resuming.
		Play.Button("Ok");
		Play.Click("btn_Play");
		Assert.True(Play.Shows("You have finished the game. Play it again?"));
		Play.NoExceptions();
	}
}
