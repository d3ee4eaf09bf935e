// The mini-games of the second half and the scene puzzles of the same kind, each played as a player
// would: entered from its location, the wrong item, the right item, moves by its rules (one the
// rules refuse), the win, and back in the location with the result saved.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test resumes a fresh profile in a location, usually enters a mini-game there, and plays it
/// with the helpers below. It then checks the scene objects and the save file text, and finally
/// Play.NoExceptions.
/// </summary>
public class SecondHalfMiniGameTests
{
	/// <summary>Resumes the profile in the location with these items in its save (the inventory loads them as on a profile load).</summary>
	static void Resume(string profile, string scene, params string[] items)
	{
		// ResumeIn makes a new user folder and profile and loads the scene from the save. The
		// items are written to the save with counts 1 and 1, and LoadInventory then fills the
		// slots from it.
		Play.ResumeIn(profile, scene);
		foreach (string item in items) CoreGame.SaveProfile.SaveInventory(item, 1, 1);
		CoreGame.SaveProfile.LoadInventory();
	}

	/// <summary>Resumes in the location and enters the game by its zone.</summary>
	static void Enter(string profile, string scene, string zone, string game, params string[] items)
	{
		Resume(profile, scene, items);
		// After one second the zone must have loaded the mini-game's level, otherwise the test
		// stops here.
		Play.Click(zone);
		Host.Wait(1f);
		Assert.Equal(game, Application.loadedLevelName);
	}

	/// <summary>Takes the item from its inventory slot and uses it on the object.</summary>
	static void Use(string item, string on)
	{
		// This looks through Slot_1 to Slot_7 for the slot whose sprite is named like the item. An
		// empty slot has a null sprite, which ?. turns into null so it fails the match. If no slot
		// holds the item, First throws and the test fails.
		string slot = Enumerable.Range(1, 7).Select(i => "Slot_" + i)
			.First(s => GameObject.Find(s).GetComponent<SpriteRenderer>().sprite?.name == item);
		Play.Click(slot);
		Play.Click(on);
	}

	/// <summary>Clicks one object, then another (a selection and its target), and lets the move end.</summary>
	static void Move(string from, string to, float wait = 1.5f)
	{
		// The first click selects and the second sends the selection to its target. Each click
		// waits half a second, and then the extra wait, 1.5 seconds by default, lets the animation
		// finish.
		Play.Click(from);
		Play.Click(to);
		Host.Wait(wait);
	}

	/// <summary>
	/// This returns the whole save as text, so a test can look for XML fragments in it with
	/// Contains.
	/// </summary>
	static string Save(string profile) { return File.ReadAllText(Play.SaveFile(profile)); }

	static bool Visible(string name) { return GameObject.Find(name).GetComponent<SpriteRenderer>().enabled; }

	/// <summary>
	/// DeltaAngle maps the z angle into the range -180 to 180, so 324 degrees reads as -36.
	/// </summary>
	static float Turn(string name) { return Mathf.DeltaAngle(0, GameObject.Find(name).transform.eulerAngles.z); }


	/// <summary>The win's fanfare plays out and the game goes back through PreviusSceneGame.</summary>
	static void BackIn(string scene, string controller)
	{
		// After three seconds the location must be loaded again. The mini-game's controller
		// component must be gone from the camera, and the GUI panel must be back on.
		Host.Wait(3f);
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Null(Camera.main.GetComponent(controller));
		Assert.True(GUI_Panel.gp.Enabled);
	}

	[Fact]
	public void CrystalDialsTurnToTheirNumbersAndOpenThePortal()
	{
		// The stone and the chip are put in the inventory so the test can try both a wrong item
		// and the right one.
		Enter("Ada", "scene18", "zone_portal", "MI_7_18", "ico_kamen", "ico_fishka");
		Play.Click("dial_1");
		// A dial clicked before the game starts does not turn.
		Assert.Equal(0f, Turn("dial_1"));
		Use("ico_fishka", "StartGame");
		Assert.True(Play.Shows("That doesn't fit the setting."));
		// A wrong item is refused, and the hand is empty afterwards.
		Assert.Equal("", CoreGame.player.itemInHand);
		Use("ico_kamen", "StartGame");
		Assert.True(Visible("kamen"));
		Assert.True(Play.Shows("Mini-game 7"));
		// Placing the stone uses it up, so its name no longer appears in the save.
		Assert.DoesNotContain("ico_kamen", Save("Ada"));
		Play.Click("dial_1");
		Play.Click("dial_2");
		// The first click on dial_3 does not wait, so two clicks come in quick succession.
		// Together they leave the dial at -36 degrees, within one degree.
		Host.Click(GameObject.Find("dial_3"));
		Play.Click("dial_3");
		Assert.Equal(-36f, Turn("dial_3"), 1);
		Play.Click("dial_3");
		BackIn("scene18", "Game_07_camera");
		Assert.Null(GameObject.Find("zone_portal"));
		string save = Save("Ada");
		// The win removes the portal zone, makes zone_20 ready and opens scene20, and all of this
		// is written to the save.
		Assert.Contains("<zone_portal>Delete</zone_portal>", save);
		Assert.Contains("<zone_20 State=\"True\" index=\"0\" Ready=\"True\" />", save);
		Assert.Contains("<scene20>openActivate</scene20>", save);
		Play.NoExceptions();
	}

	[Fact]
	public void TheMazeShowsOnlyTheWaysASectionHasAndLeadsOutToScene21()
	{
		Enter("Bea", "scene20", "zone_MI_maze", "MI_8_20");
		// At the first section only the top arrow is shown.
		Assert.Equal(new[] { false, false, true, false }, new[] { "arrowLeft", "arrowRight", "arrowTop", "arrowBack" }.Select(Visible));
		Play.Click("arrowTop");
		Host.Wait(1f);
		// After the move up, the second section's light shows and the first one's is hidden, and
		// only the back and right ways are offered.
		Assert.True(Visible("svet_2_back"));
		Assert.False(Visible("svet_1_back"));
		Assert.True(Visible("arrowBack") && Visible("arrowRight") && !Visible("arrowTop"));
		Play.Click("arrowRight");
		Host.Wait(1f);
		Play.Click("arrowTop");
		Host.Wait(3f);
		// The third step leads out of the maze, and three seconds later scene21 is loaded.
		Assert.Equal("scene21", Application.loadedLevelName);
		Assert.Null(Camera.main.GetComponent("Game_08"));
		string save = Save("Bea");
		Assert.Contains("<zone_MI_maze>Delete</zone_MI_maze>", save);
		Assert.Contains("<zone_21>Collider</zone_21>", save);
		Assert.Contains("<scene21>openActivate</scene21>", save);
		Play.NoExceptions();
	}

	[Fact]
	public void TheChipFollowsItsPathAndTheCardsSwapThenTheFangIsFree()
	{
		Enter("Cid", "scene21", "zone_MI", "MI_9_21", "ico_fishka", "ico_kamen");
		// Before the chip is placed the game is not started: the hourglass points at the starter and wins nothing.
		Host.Wait(1.5f);
		Play.Click("GUI_hourglass");
		Assert.DoesNotContain("<i21mi_fang>Collider</i21mi_fang>", Save("Cid"));
		// The stone is refused with a message, and then the chip is placed.
		Use("ico_kamen", "StartGame");
		Assert.True(Play.Shows("That is not a game chip."));
		Use("ico_fishka", "StartGame");
		Assert.True(Visible("fishka_oboroten"));
		Move("fishka_oboroten", "spot_3");
		// The chip moves to spot_3 at (3, -2, 0).
		Assert.Equal(new Vector3(3, -2, 0), GameObject.Find("fishka_oboroten").transform.position);
		// spot_2 is clicked without selecting the chip again, and after two seconds the chip
		// stands at (-1, 0, 0).
		Play.Click("spot_2");
		Host.Wait(2f);
		Assert.Equal(new Vector3(-1, 0, 0), GameObject.Find("fishka_oboroten").transform.position);
		// The cards are swapped with a three-second wait. This frees the fang, saves its collider
		// and the open door, and removes the controller, while the level stays loaded.
		Move("card_1", "card_2", 3f);
		Assert.True(GameObject.Find("i21mi_fang").GetComponent<Collider2D>().enabled);
		string save = Save("Cid");
		Assert.Contains("<i21mi_fang>Collider</i21mi_fang>", save);
		Assert.Contains("<door>state_open</door>", save);
		Assert.Null(Camera.main.GetComponent("GameOnCamera09"));
		Play.Click("i21mi_fang");
		Play.Click("BtnWindowIco");
		Host.Wait(3f);
		// Taking the fang through its window returns the player to scene21 and adds ico_fang to
		// the save.
		Assert.Equal("scene21", Application.loadedLevelName);
		Assert.Contains("ico_fang", Save("Cid"));
		Play.NoExceptions();
	}

	[Fact]
	public void TheFourBirdsStartTheTowersAndOnlyATopPartMoves()
	{
		Enter("Dan", "scene27", "zone_MI", "MI_10_27", "ico_whitebird", "ico_greenbird", "ico_bluebird", "ico_redbird", "ico_kamen");
		Use("ico_kamen", "StartGame");
		Assert.True(Play.Shows("That is not one of the birds."));
		// Three birds do not start the game, so part_1 stays hidden.
		foreach (string bird in new[] { "whitebird", "greenbird", "bluebird" }) Use("ico_" + bird, "StartGame");
		Assert.False(Visible("part_1"));
		Use("ico_redbird", "StartGame");
		Assert.True(Visible("part_1") && Visible("part_2"));
		// Once the fourth bird is in place, the parts show and Block stops taking clicks.
		Assert.False(GameObject.Find("Block").GetComponent<Collider2D>().enabled);
		Play.Click("part_1");
		// After a click on part_1, tower_3 stops taking clicks.
		Assert.False(GameObject.Find("tower_3").GetComponent<Collider2D>().enabled);
		Move("part_2", "tower_2");
		Move("part_1", "tower_3");
		// part_1 ends on tower_3 at (3, -1.5, -1).
		Assert.Equal(new Vector3(3, -1.5f, -1), GameObject.Find("part_1").transform.position);
		Move("part_2", "tower_3");
		Assert.True(Visible("towers_done"));
		BackIn("scene27", "Camera_game_10");
		string save = Save("Dan");
		Assert.Contains("<zone_MI>Delete</zone_MI>", save);
		Assert.Contains("<i27_dollhand State=\"True\"", save);
		Assert.Contains("<scene29>openActivate</scene29>", save);
		Assert.True(Visible("a27_p1") && Visible("a27_p2") && Visible("a27_p3") && Visible("popugay1"));
		Play.NoExceptions();
	}

	[Fact]
	public void AWolfAndASheepNeverStandSideBySide()
	{
		Enter("Eva", "scene32", "zone_MI", "MI_11_32", "ico_volki", "ico_kamen");
		Play.Click("StartGame");
		// Clicking StartGame with an empty hand gives a message.
		Assert.True(Play.Shows("The board has no wolves yet."));
		Use("ico_kamen", "StartGame");
		Assert.True(Play.Shows("That is not a wolf."));
		Use("ico_volki", "StartGame");
		Assert.True(Visible("volk_1"));
		// The sheep steps from s7 to s6 and then to s5.
		Move("s7", "s6");
		Move("s6", "s5");
		Play.Click("s5");
		Play.Click("s4");
		// The step to s4 is refused with this message.
		Assert.True(Play.Shows("It can't go there: a wolf and a sheep must never stand side by side."));
		// A right click lets the sheep go: the next click on a free place moves nothing.
		Host.Click(GameObject.Find("s5"), 1);
		Play.Click("s6");
		Host.Wait(1f);
		// The sheep stays at x 1.5 after the click on s6.
		Assert.Equal(1.5f, GameObject.Find("ovca").transform.position.x);
		Play.Click("s1");
		// s1 is refused with this message.
		Assert.True(Play.Shows("This one can't move now."));
		Move("s5", "s6");
		Move("s3", "s4");
		Move("s2", "s3");
		Move("s1", "s2");
		BackIn("scene32", "Game_11_camera");
		Assert.Null(GameObject.Find("zverywki"));
		Assert.True(Visible("door_open"));
		Assert.False(Visible("door_close"));
		Assert.Contains("<scene33>openActivate</scene33>", Save("Eva"));
		Play.NoExceptions();
	}

	[Fact]
	public void TheClampsGoOnTheirHooksWithAnEmptyHand()
	{
		Enter("Fay", "scene34", "zone_MI", "MI_12_34", "ico_kamen");
		// Using the stone empties the hand without starting the game. The game starts only on a
		// click on StartGame with an empty hand.
		Use("ico_kamen", "StartGame");
		Assert.Equal("", CoreGame.player.itemInHand);
		Assert.False(Play.Shows("Mini-game 12"));
		Play.Click("StartGame");
		Host.Wait(1.5f);
		Assert.True(Play.Shows("Mini-game 12"));
		// hook_3 is clicked while nothing is selected.
		Play.Click("hook_3");
		Move("clamp_1", "hook_2");
		// After clamp_1 goes to hook_2, end_1 is at (-2.5, 1, 0.5). The next click on hook_3 alone
		// moves it to (1.5, 1, 0.5).
		Assert.Equal(new Vector3(-2.5f, 1, 0.5f), GameObject.Find("end_1").transform.position);
		Play.Click("hook_3");
		Host.Wait(1.5f);
		Assert.Equal(new Vector3(1.5f, 1, 0.5f), GameObject.Find("end_1").transform.position);
		Assert.True(Visible("light_1"));
		Move("clamp_2", "hook_4");
		BackIn("scene34", "Camera_13");
		Assert.Null(GameObject.Find("planwet"));
		Assert.True(Visible("door_open"));
		Assert.Contains("<scene35>openActivate</scene35>", Save("Fay"));
		Play.NoExceptions();
	}

	[Fact]
	public void AKeyOpensOnlyTheLockOfItsNumber()
	{
		Enter("Gil", "scene35", "zone_MI", "MI_13_35");
		// The wrong lock leaves both the key and the lock in view.
		Move("key_1", "lock_2");
		Assert.True(Visible("key_1"));
		Assert.True(Visible("lock_2"));
		// The carried key shows again after the wrong lock sent it back; a right click while it
		// flies into its lock does not undo the opening.
		Play.Click("key_1");
		Assert.True(Visible("MainKey"));
		Play.Click("lock_1");
		Host.Click(GameObject.Find("key_2"), 1);
		Host.Wait(2f);
		Assert.NotNull(GameObject.Find("lock_1_open"));
		// Once lock_1 is open, key_1 no longer takes clicks.
		Assert.False(GameObject.Find("key_1").GetComponent<Collider2D>().enabled);
		Move("key_2", "lock_2", 2f);
		BackIn("scene35", "Game_13_Camera");
		Assert.Null(GameObject.Find("zone_MI"));
		Assert.Contains("<zone_MI>Delete</zone_MI>", Save("Gil"));
		Play.NoExceptions();
	}

	[Fact]
	public void LeavingDuringAMoveLeavesTheTowersAndTheClampsPlayableOnReturn()
	{
		Enter("Jon", "scene27", "zone_MI", "MI_10_27", "ico_whitebird", "ico_greenbird", "ico_bluebird", "ico_redbird");
		foreach (string bird in new[] { "whitebird", "greenbird", "bluebird", "redbird" }) Use("ico_" + bird, "StartGame");
		// These clicks do not wait, so PreviusGame leaves while part_2 is still moving.
		Host.Click(GameObject.Find("part_2"));
		Host.Click(GameObject.Find("tower_2"));
		Play.Click("PreviusGame");
		Host.Wait(1f);
		Play.Click("zone_MI");
		Host.Wait(1f);
		Move("part_2", "tower_2");
		// On return the same move works, and part_2 rests on tower_2 at (0, -1.5, -1).
		Assert.Equal(new Vector3(0, -1.5f, -1), GameObject.Find("part_2").transform.position);

		// Enter starts a new user folder, so the clamp half of the test has a profile of its own.
		Enter("Kim", "scene34", "zone_MI", "MI_12_34");
		Play.Click("StartGame");
		Host.Wait(1.5f);
		Host.Click(GameObject.Find("clamp_1"));
		Host.Click(GameObject.Find("hook_3"));
		Play.Click("PreviusGame");
		Host.Wait(1f);
		Play.Click("zone_MI");
		Host.Wait(1f);
		Move("clamp_1", "hook_3");
		// end_1 reaches the same spot as in the clamp test's own move.
		Assert.Equal(new Vector3(1.5f, 1, 0.5f), GameObject.Find("end_1").transform.position);
		Play.NoExceptions();
	}

	[Fact]
	public void AFullHintSkipsTheMazeAndClosesItsWay()
	{
		Enter("Hal", "scene20", "zone_MI_maze", "MI_8_20");
		// The hourglass is clicked only after a three-second wait, and the click skips the maze
		// into scene21.
		Host.Wait(3f);
		Play.Click("GUI_hourglass");
		Host.Wait(3f);
		Assert.Equal("scene21", Application.loadedLevelName);
		string save = Save("Hal");
		Assert.Contains("<zone_MI_maze>Delete</zone_MI_maze>", save);
		// A skip saves the maze zone as deleted with State and Ready false, and marks scene20 with
		// openDiactivate.
		Assert.Contains("<zone_MI_maze State=\"False\" index=\"0\" Ready=\"False\" />", save);
		Assert.Contains("<scene20>openDiactivate</scene20>", save);
		Assert.Contains("<scene21>openActivate</scene21>", save);
		Play.NoExceptions();
	}

	[Fact]
	public void WithCheatTxtTheKeyPWinsTheTowers()
	{
		// An empty Cheat.txt is written next to the test binaries. The finally block deletes it
		// and resets GameConfig.Cheats, so later tests run without cheats.
		string cheat = Path.Combine(AppContext.BaseDirectory, "Cheat.txt");
		File.WriteAllText(cheat, "");
		try
		{
			Enter("Ida", "scene27", "zone_MI", "MI_10_27", "ico_whitebird", "ico_greenbird", "ico_bluebird", "ico_redbird");
			// P before the birds are placed does not win the game.
			Host.PressKey(KeyCode.P);
			Assert.False(Visible("towers_done"));
			foreach (string bird in new[] { "whitebird", "greenbird", "bluebird", "redbird" }) Use("ico_" + bird, "StartGame");
			Host.Wait(1f);
			Host.PressKey(KeyCode.P);
			Assert.True(Visible("towers_done"));
			BackIn("scene27", "Camera_game_10");
			Assert.Contains("<scene29>openActivate</scene29>", Save("Ida"));
			Play.NoExceptions();
		}
		finally
		{
			File.Delete(cheat);
			GameConfig.Cheats = false;
		}
	}
	/// <summary>Drags the piece lying in the scene onto its place.</summary>
	static void Drag(string piece, string place) { Play.Click(piece); Play.Click(place); }

	[Fact]
	public void TheTelescopeIsBuiltThenItsPartsFitTheirPlacesAndTheFilmUnlocksScene06()
	{
		// This puzzle is in the location itself, so the test resumes without entering a mini-game.
		Resume("Tom", "scene07", "ico_teleskop_parts", "ico_teleskop_linza", "ico_kamen");
		Play.Click("zApply_teleskop");
		Assert.True(Play.Shows("The telescope is in pieces."));
		Use("ico_kamen", "zApply_teleskop");
		Assert.True(Play.Shows("That is no part of the telescope."));
		// The lens goes on first and shows part5, but the block is not saved yet.
		Use("ico_teleskop_linza", "a07_teleskop_linza");
		Assert.True(Visible("part5"));
		Assert.DoesNotContain("<a07_block>", Save("Tom"));
		// After the parts go on, part1 shows and a07_block stops taking clicks.
		Use("ico_teleskop_parts", "zApply_teleskop");
		Host.Wait(1.5f);
		Assert.True(Visible("part1"));
		Assert.False(GameObject.Find("a07_block").GetComponent<Collider2D>().enabled);
		Play.Click("zone_KP_teleskop");
		// A part dropped on the wrong place is refused and stays clickable.
		Drag("part1", "tele2");
		Assert.True(Play.Shows("That part goes elsewhere."));
		Assert.True(GameObject.Find("part1").GetComponent<Collider2D>().enabled);
		// Each part i goes onto tele i, for i from 1 to 5.
		for (int i = 1; i <= 5; i++) Drag("part" + i, "tele" + i);
		Assert.Null(GameObject.Find("part1"));
		Host.Wait(6f);
		// Six seconds later no close-up is open, the loft telescope shows, and the save has
		// scene06, the cellar key and the diary page.
		Assert.Null(GlobalConstant.currentOpenedKP);
		Assert.True(Visible("a07_loftteleskop"));
		string save = Save("Tom");
		Assert.Contains("<zone_KP_teleskop>Delete</zone_KP_teleskop>", save);
		Assert.Contains("<scene06>openActivate</scene06>", save);
		Assert.Contains("<i06_keypodval State=\"True\"", save);
		Assert.Contains("<page11 numberPage=\"1\" State_1=\"True\"", save);
		Play.NoExceptions();
	}

	[Fact]
	public void TheDressedDetectiveOpensTheCurtainAndTheLastFindLeadsBack()
	{
		Resume("Uma", "scene07", "ico_sherlok", "ico_kamen");
		Play.Click("zona_KP_theatre");
		Host.Wait(1f);
		Assert.Equal("scene07_theatre", Application.loadedLevelName);
		// The stone is refused with a message, and then the detective costume is used.
		Use("ico_kamen", "a07_steele_theatre");
		Assert.True(Play.Shows("That won't play the detective."));
		Use("ico_sherlok", "a07_steele_theatre");
		Assert.True(Play.Shows("Dress the detective for the play."));
		// The GUI panel is off while the detective is being dressed.
		Assert.False(GUI_Panel.gp.Enabled);
		Drag("th_lupa", "tapki_place");
		Assert.True(Play.Shows("That part goes elsewhere."));
		Assert.False(Visible("tapok_left"));
		// Each piece goes to the place named after it.
		foreach (string piece in new[] { "lupa", "tapki", "belt", "kepi", "plash" }) Drag("th_" + piece, piece + "_place");
		Host.Wait(2f);
		Assert.False(Play.Shows("Dress the detective for the play."));
		Assert.True(GUI_Panel.gp.Enabled);
		Assert.True(GameObject.Find("i07_linza").GetComponent<Collider2D>().enabled);
		Play.Click("i07_linza");
		Play.Click("BtnWindowIco");
		// After the lens is taken the theatre stays loaded. Taking the red paint returns the
		// player to scene07 and removes the theatre zone.
		Host.Wait(1f);
		Assert.Equal("scene07_theatre", Application.loadedLevelName);
		Play.Click("i07_redpaint");
		Play.Click("BtnWindowIco");
		Host.Wait(2f);
		Assert.Equal("scene07", Application.loadedLevelName);
		Assert.Null(GameObject.Find("zona_KP_theatre"));
		string save = Save("Uma");
		// The lens taken in the theatre is saved with both counts at 1.
		Assert.Contains("<ico_teleskop_linza allCount=\"1\" curCount=\"1\" />", save);
		Assert.Contains("<zona_KP_theatre>Delete</zona_KP_theatre>", save);
		Play.NoExceptions();
	}

	[Fact]
	public void ThePowderIsInTheFourthBoxLookedInto()
	{
		Play.ResumeIn("Val", "scene24");
		Play.Click("zone_KP_poroshok");
		// Looking into box_1 four times does not reveal the powder.
		for (int i = 0; i < 4; i++) { Play.Click("box_1"); Host.Wait(1.5f); }
		Assert.False(Visible("i24_powder"));
		// box_2 and box_3 do not reveal it either. It shows only in box_4, the fourth box looked
		// into.
		foreach (string box in new[] { "box_2", "box_3" }) { Play.Click(box); Host.Wait(2.5f); }
		Assert.False(Visible("i24_powder"));
		Play.Click("box_4");
		Host.Wait(2.5f);
		Assert.True(Visible("i24_powder"));
		Assert.True(GameObject.Find("i24_powder").GetComponent<Collider2D>().enabled);
		// FullBlock stops taking clicks once the powder can be picked.
		Assert.False(GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled);
		string save = Save("Val");
		Assert.Contains("<i24_powder>SpriteOn</i24_powder>", save);
		Assert.Contains("<box_4 State=\"false\" Script=\"MiniGame_Box\" />", save);
		Play.NoExceptions();
	}

	[Fact]
	public void ThePoolTakesItsThreeThingsAndWakesTheHiddenObjectPlace()
	{
		Resume("Wes", "scene30", "ico_griball", "ico_colba", "ico_potion", "ico_kamen");
		Play.Click("zone_KP_omut");
		// Clicking with an empty hand asks what should go into the pool.
		Play.Click("zApply_omut_veshchestva");
		Assert.True(Play.Shows("What should go into the pool?"));
		Use("ico_kamen", "zApply_omut_veshchestva");
		Assert.True(Play.Shows("That won't charge the pool."));
		// The flask and the ball go in, but zone_MI still takes no clicks.
		foreach (string item in new[] { "ico_colba", "ico_griball" }) { Use(item, "zApply_omut_veshchestva"); Host.Wait(1.5f); }
		Assert.False(GameObject.Find("zone_MI").GetComponent<Collider2D>().enabled);
		// The potion completes the pool. Four seconds later the close-up zone is gone, the
		// hidden-object and mini-game zones take clicks, and the potion is used up in the save.
		Use("ico_potion", "zApply_omut_veshchestva");
		Host.Wait(4f);
		Assert.Null(GameObject.Find("zone_KP_omut"));
		Assert.True(GameObject.Find("zone_HOG").GetComponent<Collider2D>().enabled);
		Assert.True(GameObject.Find("zone_MI").GetComponent<Collider2D>().enabled);
		string save = Save("Wes");
		Assert.Contains("<zona_bog1>Delete</zona_bog1>", save);
		Assert.Contains("<dura>state_dira</dura>", save);
		Assert.DoesNotContain("ico_potion", save);
		Play.NoExceptions();
	}
}
