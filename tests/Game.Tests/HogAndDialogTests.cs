/*
 * Plays the hidden-object scene and the talks reached from scene_hog, as a player would. One test
 * finds everything and brings the reward back, one leaves early and comes back, one talk hands
 * over a gift, and one old-style talk has none. Each test resumes a new profile through
 * Play.ResumeIn. It then judges by the texts on screen, colliders, the sprite in the first
 * inventory slot and substrings of the save file.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class HogAndDialogTests
{
	static bool On(string name) { return GameObject.Find(name).GetComponent<Collider2D>().enabled; }
	static string Slot1() { return GameObject.Find("Slot_1").GetComponent<SpriteRenderer>().sprite.name; }

	[Fact]
	public void FindingEveryThingInAHiddenObjectSceneBringsTheRewardBackToTheLocation()
	{
		Play.ResumeIn("Hana", "scene_hog");
		Play.Click("zone_HOG");
		Host.Wait(1.5f);
		Assert.Equal("hog01", Application.loadedLevelName);
		// The coin label carries its count of two until one coin is found.
		Assert.True(Play.Shows("Coins (2)") && Play.Shows("Clock") && Play.Shows("Vase") && Play.Shows("Oil lamp"));

		Play.Click("h_1_2");
		Play.Click("h_coin_1");
		// A shard in order (index 1) beside one out of any order (index 0) is not held back by it.
		GameObject.Find("h_vase_shard2").GetComponent<PickHog>().IndexUse = 1;
		Play.Click("h_vase_shard2");
		Play.Click("h_vase_shard1");
		Play.Click("h_vase");
		Play.Click("h_lamp_oil");
		Play.Click("h_lamp_wick");
		Host.Wait(1f);
		Assert.False(Play.Shows("Clock") || Play.Shows("Coins (2)") || Play.Shows("Vase"));
		// With one of two coins found, the label drops its count. The clock and vase are done.
		Assert.True(Play.Shows("Coins"));
		Play.Click("h_lamp");
		Play.Click("h_coin_2");
		// The ready lamp and the last coin finish the scene, and the wait covers the return to the
		// location.
		Host.Wait(3f);

		Assert.Equal("scene_hog", Application.loadedLevelName);
		Assert.Null(Camera.main.GetComponent<GUIHog>());
		Assert.True(Play.Shows("Statuette"));
		Play.Click("BtnWindowIco");
		Host.Wait(2f);
		Assert.Equal("ico_statuette", Slot1());
		Assert.False(On("zone_HOG"));
		string save = File.ReadAllText(Play.SaveFile("Hana"));
		Assert.Contains("<ico_statuette allCount=\"1\" curCount=\"1\" />", save);
		Assert.Contains("<zone_HOG>Second</zone_HOG>", save);
		// No Text_Hog_ entries remain in the save after the scene is finished.
		Assert.DoesNotContain("Text_Hog_", save);
		Play.NoExceptions();
	}

	[Fact]
	public void AHiddenObjectSceneLeftEarlyComesBackWithWhatWasFoundAndAnUnreadyThingOnlyAsks()
	{
		Play.ResumeIn("Ivan", "scene_hog");
		Play.Click("zone_HOG");
		Host.Wait(1.5f);
		Play.Click("h_lamp");
		// A lamp without oil only gives a message and is not taken.
		Assert.True(Play.Shows("The lamp has no oil."));
		Play.Click("h_coin_1");
		Host.Wait(1.5f);
		Play.Click("Previus");
		Host.Wait(1.5f);
		Assert.Equal("scene_hog", Application.loadedLevelName);
		Assert.Null(Camera.main.GetComponent<GUIHog>());

		Play.Click("zone_HOG");
		Host.Wait(1.5f);
		Assert.Equal("hog01", Application.loadedLevelName);
		Assert.Null(GameObject.Find("h_coin_1"));
		Assert.NotNull(GameObject.Find("h_coin_2"));
		Assert.False(Play.Shows("Coins (2)"));
		// The found coin stays found, while the other coin and the clock are still to find.
		Assert.True(Play.Shows("Coins") && Play.Shows("Clock"));
		Play.NoExceptions();
	}

	[Fact]
	public void TalkingToACharacterShowsTheLinesHandsOverTheGiftAndEndsTheTalk()
	{
		Play.ResumeIn("Dina", "scene_hog");
		Dialog talk = GameObject.Find("zone_dialog_ruf1").GetComponent<Dialog>();
		int closed = 0;
		// closed counts the talk's closeDialog events, and exactly one must fire.
		talk.closeDialog += () => closed++;
		Play.Click("zone_dialog_ruf1");
		Host.Wait(0.2f);
		Assert.True(Play.Shows("Who are you?"));
		Assert.True(GameObject.Find("model_ruffus").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("talk"));
		// The space-labelled button moves the talk to its next line.
		Play.Button(" ");
		Assert.True(Play.Shows("I am looking for my brother."));
		Play.Button(" ");
		Play.Button(" ");
		Assert.True(Play.Shows("Letter"));
		// The gift window comes before the closing line, which shows only after the window's
		// button.
		Assert.False(Play.Shows("Thank you."));
		Play.Click("BtnWindowIco");
		Host.Wait(1.5f);
		Assert.True(Play.Shows("Thank you."));
		Play.Button(" ");

		Assert.Equal(1, closed);
		Assert.False(Play.Shows("Thank you."));
		// After the talk ends, FullBlock no longer blocks clicks and the talk zone is saved as
		// Delete.
		Assert.False(On("FullBlock"));
		Assert.Equal("ico_letter", Slot1());
		string save = File.ReadAllText(Play.SaveFile("Dina"));
		Assert.Contains("<ico_letter allCount=\"1\" curCount=\"1\" />", save);
		Assert.Contains("<zone_dialog_ruf1>Delete</zone_dialog_ruf1>", save);
		Play.NoExceptions();
	}

	[Fact]
	public void AnOldStyleTalkWithoutAGiftReleasesTheSceneAndGivesNoEarlierGiftAgain()
	{
		Play.ResumeIn("Olga", "scene_hog");
		Play.Click("zone_old_woman");
		Play.Button("Take this amulet.");
		Play.Click("BtnWindowIco");
		Host.Wait(1.5f);
		Assert.Equal("ico_amulet", Slot1());

		Play.Click("zone_old_man");
		// Blockirator blocks the scene while this talk is open.
		Assert.True(On("Blockirator"));
		// The last line runs over a page, and its last word over a whole page.
		DialogSystem.DialogList.Find(m => m.numberMsg == "Vopros_2").text = "Good day to you. Mind the Pneumonoultramicroscopicsilicovolcanoconiosis.";
		Play.Button("Good day.");
		Play.Button(" Good day to you. Mind the");
		Play.Button(" Pneumonoultramicroscopicsilicovolcanoconiosis.");
		// After the last page the talk closes, the scene is released, and no item window is
		// pending.
		Assert.False(Play.Shows(" Pneumonoultramicroscopicsilicovolcanoconiosis."));
		Assert.False(On("Blockirator"));
		Assert.Null(CoreGame.WPI.item);
		Assert.False(WindowIcons.WI.open);
		Play.NoExceptions();
	}
}
