// The mini-games of the first half, each played as a player would: entered from its location, the
// wrong item, the right item, moves by its rules (one the rules refuse), the win, and back in the
// location with the result saved; the skip by a full hint and the cheat key once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Every test begins in Play.ResumeIn, which makes a new temporary user folder. That means no save,
/// PlayerPrefs or profile carries over from one test to the next.
/// </summary>
public class FirstHalfMiniGameTests
{
	/// <summary>The profile's save holds these items; the inventory loads them as on a profile load.</summary>
	static void Give(params string[] items)
	{
		// Each item goes in with both counts at 1, the same allCount and curCount values the save
		// checks below expect for a taken item.
		foreach (string item in items) CoreGame.SaveProfile.SaveInventory(item, 1, 1);
		// Loading happens once, after all the saves, so the slots show every given item together.
		CoreGame.SaveProfile.LoadInventory();
	}

	/// <summary>Takes the item from its inventory slot into the hand.</summary>
	static void Take(string item)
	{
		// Only slots 1 to 7 are searched. An item in no slot ends the test at the Assert.Fail
		// below.
		for (int i = 1; i <= 7; i++)
		{
			SpriteRenderer slot = GameObject.Find("Slot_" + i).GetComponent<SpriteRenderer>();
			// A slot is matched by its sprite's name, which equals the item name. Empty slots have
			// no sprite and are skipped.
			if (slot.sprite != null && slot.sprite.name == item) { Play.Click("Slot_" + i); return; }
		}
		Assert.Fail("no " + item + " in the inventory");
	}

	/// <summary>Uses the wrong item on the starter (its message shows, the item goes back), then the right one.</summary>
	static void Start(string starter, string wrong, string message, string right)
	{
		Take(wrong);
		Play.Click(starter);
		// If the check fails, the message lists every text on screen.
		Assert.True(Play.Shows(message), string.Join(" | ", Host.Texts()));
		// The pause gives the wrong item time to leave the hand before the hand and inventory are
		// checked.
		Host.Wait(1f);
		Assert.Equal("", CoreGame.player.itemInHand);
		Assert.Contains(CoreGame.player.Items, i => i.go.name == wrong);
		Take(right);
		Play.Click(starter);
		// The right item is used up by the starter, so it is no longer among the player's items.
		Assert.DoesNotContain(CoreGame.player.Items, i => i.go.name == right);
	}

	/// <summary>
	/// With no items, Give still reloads the inventory. A null location means ResumeIn registers no
	/// scene builder. The mini-game must have loaded within one second of clicking zone_MI.
	/// </summary>
	static void Enter(string profile, string scene, Action location, string game, params string[] items)
	{
		Play.ResumeIn(profile, scene, location);
		Give(items);
		Play.Click("zone_MI");
		Host.Wait(1f);
		Assert.Equal(game, Application.loadedLevelName);
	}

	/// <summary>
	/// Shown tests a sprite's visibility. Active tests its collider, which is whether it can be
	/// clicked.
	/// </summary>
	static bool Shown(string name) { return GameObject.Find(name).GetComponent<SpriteRenderer>().enabled; }
	static bool Active(string name) { return GameObject.Find(name).GetComponent<Collider2D>().enabled; }
	static float X(string name) { return GameObject.Find(name).transform.position.x; }
	static float Y(string name) { return GameObject.Find(name).transform.position.y; }
	/// <summary>
	/// Save checks are plain substring tests on the raw save text.
	/// </summary>
	static string Save(string profile) { return File.ReadAllText(Play.SaveFile(profile)); }

	[Fact]
	public void StripsAreSwappedIntoThePictureAndTheStudyKeepsItUncovered()
	{
		Enter("Una", "scene02", Scenes.Entry02, "MI_1_02", "ico_strip", "ico_shpaga");
		Assert.NotNull(Camera.main.GetComponent<OnCamera>());
		// These clicks come before the game starts, and i1 must still be at height -0.5
		// afterwards.
		Play.Click("i1"); Play.Click("i4"); Host.Wait(1.5f);
		Assert.Equal(-0.5f, Y("i1"));

		Start("StartGame", "ico_shpaga", "That doesn't fit the picture.", "ico_strip");
		Assert.True(Shown("i2"));
		Host.Wait(1f);
		Assert.True(Play.Shows("Mini-game 1"));
		// The double click on i1 must leave it at -0.5. The i3 and i4 pair must end at 1.5 and
		// -1.5.
		Play.Click("i1"); Play.Click("i1"); Play.Click("i3"); Play.Click("i4"); Host.Wait(1.5f);
		Assert.Equal(new[] { -0.5f, 1.5f, -1.5f }, new[] { Y("i1"), Y("i3"), Y("i4") });
		// The final swap wins. After the 4.5 s wait the picture has slid to x -8.5 and otmuchka
		// can be clicked.
		Play.Click("i1"); Play.Click("i3"); Host.Wait(4.5f);
		Assert.Equal(-8.5f, X("ImageMain"));
		Assert.True(Active("iMG01_otmuchka"));

		Play.Click("Previus");
		Host.Wait(2f);
		Assert.Equal("scene02", Application.loadedLevelName);
		Assert.Null(GameObject.Find("a02_mi_sloy1"));
		Assert.Null(Camera.main.GetComponent<OnCamera>());
		// Leaving with Previus unloads the mini-game. The scene then drops its layer, the camera
		// loses OnCamera, and the save records Complete_Game as Collider.
		Assert.Contains("<Complete_Game>Collider</Complete_Game>", Save("Una"));
		Play.NoExceptions();
	}

	[Fact]
	public void SwordHalvesSwapInTheirRowUntilTheCaseOpens()
	{
		Enter("Bea", "scene03", Scenes.Entry03, "MI_2", "ico_shpaga", "ico_strip");
		Start("StartGame", "ico_strip", "That is no sword.", "ico_shpaga");
		Assert.True(Shown("Shpaga"));
		Host.Wait(1f);

		// A click in the other row moves the selection there instead of swapping.
		Vector3 blade = GameObject.Find("sword_1_part_1").transform.position, hilt = GameObject.Find("sword_1_part_2").transform.position;
		Play.Click("sword_1_part_1"); Play.Click("sword_1_part_2"); Host.Wait(1.6f);
		Assert.Equal(blade, GameObject.Find("sword_1_part_1").transform.position);
		Assert.Equal(hilt, GameObject.Find("sword_1_part_2").transform.position);
		// Selection shows as a 1.15 x-scale on the picked half. The half picked earlier is back at
		// scale 1.
		Assert.Equal(1.15f, GameObject.Find("sword_1_part_2").transform.localScale.x);
		Assert.Equal(1f, GameObject.Find("sword_1_part_1").transform.localScale.x);
		// The selected half is clicked again before the planned swaps, each of which is two new
		// clicks.
		Play.Click("sword_1_part_2");

		// This turns positions into slot indexes, one unit apart from x -2.5. For example, x -2.5
		// gives slot 0 and x 2.5 gives slot 5. at[r][k] is where sword k+1's half in row r+1
		// stands.
		int[][] at = { new int[6], new int[6] };
		for (int k = 0; k < 6; k++)
			for (int r = 0; r < 2; r++)
				at[r][k] = (int)Math.Round(X("sword_" + (k + 1) + "_part_" + (r + 1)) + 2.5f);
		List<int[]> plan = new List<int[]>();
		// The search must find a plan of at most 20 swaps from this layout.
		Assert.True(PlanSwords(at, new bool[6], plan, new HashSet<string>(), 20));
		foreach (int[] m in plan)
		{
			// A move {row, a, b} is played by clicking the row's halves of swords a+1 and b+1. The
			// 1.6 s wait lets each swap finish before the next.
			Play.Click("sword_" + (m[1] + 1) + "_part_" + (m[0] + 1));
			Play.Click("sword_" + (m[2] + 1) + "_part_" + (m[0] + 1));
			Host.Wait(1.6f);
		}
		Host.Wait(3.5f);
		// After the last swap the case opens: Main rises to y 5 and Complete_Game becomes
		// clickable.
		Assert.Equal(5f, Y("Main"));
		Assert.True(Active("Complete_Game"));

		Play.Click("Previus");
		Host.Wait(2f);
		Assert.Equal("scene03", Application.loadedLevelName);
		Assert.Null(GameObject.Find("a03mi_closed"));
		Assert.True(Shown("a03mi_open"));
		Assert.True(Shown("a03_bymerang"));
		Play.NoExceptions();
	}

	/// <summary>
	/// The swaps that put sword k's halves (slots at[row][k]) in slot k, never letting a sword's two
	/// halves meet elsewhere: the game locks a sword whose halves stand together after a swap.
	/// </summary>
	static bool PlanSwords(int[][] at, bool[] locked, List<int[]> plan, HashSet<string> seen, int depth)
	{
		// The search is solved when every sword k has both halves in slot k.
		if (Enumerable.Range(0, 6).All(k => at[0][k] == k && at[1][k] == k)) return true;
		// seen is shared by the whole search and never emptied, so each layout with its locks is
		// expanded at most once. depth caps how many swaps remain.
		if (depth == 0 || !seen.Add(string.Join(",", at[0].Concat(at[1])) + string.Join("", locked))) return false;
		// The candidates are every unlocked pair a<b in either row. They are ordered by how many
		// of the two halves would land home: 0 misses first. For example, with at[0][0]=1 and
		// at[0][1]=0, swapping 0 and 1 in row 0 scores 0.
		var moves = from r in Enumerable.Range(0, 2) from a in Enumerable.Range(0, 6) from b in Enumerable.Range(0, 6)
					where a < b && !locked[a] && !locked[b]
					orderby (at[r][b] == a ? 0 : 1) + (at[r][a] == b ? 0 : 1)
					select new[] { r, a, b };
		// The move list is fixed from the layout before this call's swaps change at.
		foreach (int[] m in moves.ToArray())
		{
			int r = m[0], a = m[1], b = m[2];
			(at[r][a], at[r][b]) = (at[r][b], at[r][a]);
			// Each branch gets its own copy of the locks, so they don't leak into sibling
			// branches.
			bool[] l = (bool[])locked.Clone();
			bool dead = false;
			foreach (int k in new[] { a, b })
				if (at[0][k] == at[1][k]) { l[k] = true; dead |= at[0][k] != k; }
			plan.Add(m);
			// The move stays in the plan only if the rest of the search succeeds from here.
			// Otherwise it is removed and the swap reversed.
			if (!dead && PlanSwords(at, l, plan, seen, depth - 1)) return true;
			plan.RemoveAt(plan.Count - 1);
			(at[r][a], at[r][b]) = (at[r][b], at[r][a]);
		}
		return false;
	}

	[Fact]
	public void MarksFoundOnTheDrawingOpenTheAtticAndMissesArePunished()
	{
		Enter("Cid", "scene06", Scenes.Entry06, "MI_3_06", "ico_pencil", "ico_strip");
		// With an empty hand the starter only asks for a tool.
		Play.Click("StartGame");
		Assert.True(Play.Shows("I need something to mark the drawing with."));
		Start("StartGame", "ico_strip", "I can't draw with that.", "ico_pencil");
		Assert.False(Shown("otorvano_1"));

		Play.Click("mark_1");
		Assert.True(Shown("mark_1") && Shown("mark_1_copy"));
		// A found mark loses its collider, so it can't be counted twice. The counter shows 10
		// marks in all, and the other nine are clicked below.
		Assert.False(Active("mark_1"));
		Assert.True(Play.Shows("Find the marks on the drawing: 9 left"));
		// Misses spread over more than three seconds start a new count; five within them are punished.
		Play.Click("chertezh");
		Play.Click("chertezh");
		Host.Wait(3f);
		// Counted together, these four and the two earlier misses would make six. The lack of a
		// block shows the count restarted after the three-second wait.
		for (int misses = 0; misses < 4; misses++) Play.Click("chertezh");
		Assert.False(Active("FullBlock"));
		Play.Click("chertezh");
		// The fifth quick miss raises FullBlock and plays the punishment. FullBlock lifts again
		// within five seconds.
		Assert.True(Active("FullBlock"));
		Assert.True(GameObject.Find("nakazanie_mi").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("nakazji"));
		Host.Wait(5f);
		Assert.False(Active("FullBlock"));

		for (int i = 2; i <= 10; i++) Play.Click("mark_" + i);
		// The last mark ends the game and returns to scene06 within the wait.
		Host.Wait(2.5f);
		Assert.Equal("scene06", Application.loadedLevelName);
		Assert.Null(GameObject.Find("zone_MI"));
		Assert.True(Shown("a06_cherdak_door"));
		Assert.True(Active("zone_08"));
		Assert.Contains("<scene07>openActivate</scene07>", Save("Cid"));
		Play.NoExceptions();
	}

	[Fact]
	public void BulbsSwappedUntilEveryWireHasItsWattageLightTheRoom()
	{
		Enter("Dan", "scene10", Scenes.Entry10, "MI_4_10", "ico_bulb", "ico_strip");
		// This game's starter object is named StarGame.
		Start("StarGame", "ico_strip", "That won't screw into a socket.", "ico_bulb");
		Host.Wait(1.5f);
		Assert.True(Shown("left_1") && Shown("right_3_watt"));

		// After three clicks left_1 is still picked, so the click on left_2 swaps the two bulbs.
		// left_1 then carries left_2's wattage label and lights its own wire, while left_2's and
		// right_2's wires stay dark.
		Play.Click("left_1"); Play.Click("left_1"); Play.Click("left_1"); Play.Click("left_2");
		Assert.True(Shown("left_1_wire"));
		Assert.False(Shown("right_2_wire") || Shown("left_2_wire"));
		Assert.Equal("left_2_watt", GameObject.Find("left_1").GetComponent<EmmisionObject>().labelWatt.name);
		// A swap across the two sides completes the wiring.
		Play.Click("right_2"); Play.Click("left_3");
		Host.Wait(1.5f);

		Assert.Equal("scene10", Application.loadedLevelName);
		Assert.Null(GameObject.Find("zone_MI"));
		Assert.True(Shown("a10_light_mi"));
		Assert.True(Active("zone_KP_tesla"));
		Assert.Contains("<recovery>recovery</recovery>", Save("Dan"));
		// Back in the location the camera no longer has Game_04.
		Assert.Null(Camera.main.GetComponent<Game_04>());
		Play.NoExceptions();
	}

	/// <summary>
	/// The mouse is moved onto the target before the click, so the click lands at the place's
	/// position.
	/// </summary>
	static void Drag(string piece, string place)
	{
		Play.Click(piece);
		Host.MoveMouse(GameObject.Find(place).transform.position);
		Play.Click(place);
	}

	[Fact]
	public void ShardsPutInTheirPlacesMendTheMirrorThatOpensTheBog()
	{
		Enter("Eve", "scene14", null, "MI_5_14", "ico_oskolok", "ico_strip");
		Start("StartGame", "ico_strip", "That is not a mirror shard.", "ico_oskolok");
		Host.Wait(2f);
		Assert.True(Shown("shard_1"));

		// A shard dropped on the wrong place stays where it is and visible, and that place stays
		// hidden.
		Drag("shard_1", "shard_2f");
		Assert.True(GameObject.Find("shard_1") != null && Shown("shard_1"));
		Assert.False(Shown("shard_2f"));
		// The loop includes shard_1 again, whose earlier drop failed.
		for (int i = 1; i <= 16; i++) Drag("shard_" + i, "shard_" + i + "f");
		// A placed shard is removed. After the last one the portal zone becomes clickable.
		Assert.Null(GameObject.Find("shard_16"));
		Host.Wait(2.5f);
		Assert.True(Active("zone_MI_IE"));

		Play.Click("zone_MI_IE");
		Host.Wait(2.5f);
		Assert.Equal("scene14", Application.loadedLevelName);
		Assert.Null(GameObject.Find("zone_MI"));
		Assert.Null(GameObject.Find("zona_bog2"));
		Assert.True(Active("zona_bog3"));
		// The mended mirror clears zona_bog2, opens zona_bog3 and saves the result.
		Assert.Contains("<MI_result>plavaet_ie</MI_result>", Save("Eve"));
		// The portal opens and the gipsy's second talk starts by itself; it frees her key.
		Host.Wait(2f);
		Assert.True(Play.Shows("The gipsy: the mirror speaks again. Here is the key it showed me."), string.Join(" | ", Host.Texts()));
		Play.Talk();
		Play.Pick("i14_strangekey");
		Assert.Contains("ico_strangekey", Save("Eve"));
		Assert.True(Active("zona_dialog3"));
		// The key opens her third talk, which frees the knife.
		Play.Click("zona_dialog3");
		Play.Talk();
		Assert.Contains("<i14_bognoj>Collider</i14_bognoj>", Save("Eve"));
		Assert.Contains("<zona_bog5>Collider</zona_bog5>", Save("Eve"));
		Play.Click("i14_bognoj");
		Assert.True(Play.Shows("Knife"), string.Join(" | ", Host.Texts()));
		Play.Click("BtnWindowIco");
		Host.Wait(3f);
		Assert.Contains("<i14_bognoj>EnabledOff</i14_bognoj>", Save("Eve"));
		Assert.Contains("ico_bognoj", Save("Eve"));
		Play.NoExceptions();
	}

	[Fact]
	public void TilesSwappedToTheirPicturesOpenTheBarrel()
	{
		// No items are given, because this game has no starter item.
		Enter("Fay", "scene16", null, "MI_6_16");
		Assert.True(Play.Shows("Mini-game 6"));
		Sprite second = GameObject.Find("room_2").GetComponent<Room>().mainForm;
		Play.Click("room_3"); Play.Click("room_3");
		Play.Click("room_1"); Play.Click("room_2");
		// Clicking room_3 twice, then room_1 and room_2, leaves room_2's form showing its own
		// mainForm sprite.
		Assert.Equal(second, GameObject.Find("room_2").transform.FindChild("form").GetComponent<SpriteRenderer>().sprite);
		// This last swap wins and returns to scene16.
		Play.Click("room_4"); Play.Click("room_3");
		Host.Wait(2f);

		Assert.Equal("scene16", Application.loadedLevelName);
		Assert.Null(GameObject.Find("zone_MI"));
		Assert.True(Active("zone_KP_bochka"));
		// The hint marker on i16_truba is on once the barrel is open.
		Assert.True(GameObject.Find("i16_truba").GetComponent<HintInScene>().State);
		Assert.Null(Camera.main.GetComponent<Game_06_camera>());
		// Back in the hall the barrel's close-up opens by itself and its tube frees the pipe.
		Host.Wait(2f);
		Play.Pick("i16_truba");
		Assert.Contains("ico_truba", Save("Fay"));
		// Picking the pipe also removes the barrel's tube.
		Assert.Null(GameObject.Find("bochka_tube"));
		Play.NoExceptions();
	}

	[Fact]
	public void AFullHintSkipsTheTiles()
	{
		Enter("Gus", "scene16", null, "MI_6_16");
		// The hint button can't be clicked at first. It can be clicked after the 1.5 s wait.
		Assert.False(Active("GUI_hourglass"));
		Host.Wait(1.5f);
		Play.Click("GUI_hourglass");
		Host.Wait(2f);
		Assert.Equal("scene16", Application.loadedLevelName);
		Assert.Null(GameObject.Find("zone_MI"));
		// The skip saves the same opened barrel zone as a win does.
		Assert.Contains("<zone_KP_bochka>Collider</zone_KP_bochka>", Save("Gus"));
		Play.NoExceptions();
	}

	[Fact]
	public void WithCheatTxtTheKeyPWinsTheBulbs()
	{
		// The file goes in the folder Launch makes current, and it is written before Enter starts
		// the game.
		string cheat = Path.Combine(AppContext.BaseDirectory, "Cheat.txt");
		File.WriteAllText(cheat, "");
		try
		{
			Enter("Hal", "scene10", Scenes.Entry10, "MI_4_10", "ico_bulb");
			// Only the right bulb is given, so the wrong-item step is skipped and the game starts
			// at once.
			Take("ico_bulb");
			Play.Click("StarGame");
			Host.Wait(1.5f);
			Host.PressKey(KeyCode.P);
			Host.Wait(1.5f);
			Assert.Equal("scene10", Application.loadedLevelName);
			Assert.Null(GameObject.Find("zone_MI"));
			Play.NoExceptions();
		}
		finally
		{
			File.Delete(cheat);
			// The finally block deletes the file and resets GameConfig.Cheats even if an assert
			// fails, so later tests run without cheats.
			GameConfig.Cheats = false;
		}
	}

	[Fact]
	public void TheTeapotIsPaintedInItsColoursAfterBothPaintsGoOnTheVase()
	{
		// This puzzle is played in the vase close-up inside scene08, not in a mini-game scene.
		Play.ResumeIn("Ivy", "scene08", Scenes.Entry08);
		Give("ico_redpaint", "ico_bluepaint", "ico_strip");
		Play.Click("zone_KP_vaza");
		// With an empty hand the place only hints at paint.
		Play.Click("a08_paint_place");
		Assert.True(Play.Shows("Paint would bring the vase's pattern back."));
		Take("ico_strip"); Play.Click("a08_paint_place");
		Assert.True(Play.Shows("That is not paint."));
		// The wait lets the strip leave the hand before the red paint is taken.
		Host.Wait(1f);
		Take("ico_redpaint"); Play.Click("a08_paint_place");
		Assert.True(Shown("a08_red"));
		Play.Click("rychka_brush");
		// With one paint on the vase, the brush can already be picked up without blockBrush
		// stopping it.
		Assert.False(Active("blockBrush"));
		Take("ico_bluepaint"); Play.Click("a08_paint_place");
		Assert.True(Play.Shows("Paint the teapot in its colours"));
		// The second paint starts the teapot task and removes a08_block1.
		Assert.Null(GameObject.Find("a08_block1"));

		Play.Click("rychka_brush"); Play.Click("color_red"); Play.Click("color_blue");
		// A brush already holding red refuses blue.
		Assert.True(Play.Shows("The brush already has paint on it."));
		Play.Click("part_2"); Play.Click("part_1");
		// Painting part_2 and then part_1 wrongly raises blockBrush.
		Assert.True(Play.Shows("These are not the teapot's colours."));
		Assert.True(Active("blockBrush"));
		// Host.Click on part_1 with the extra argument 1 lifts the block.
		Host.Click(GameObject.Find("part_1"), 1);
		Assert.False(Active("blockBrush"));
		// Blue on part_2 finishes the teapot. The task text then disappears, and the vase zone is
		// saved with State False.
		Play.Click("rychka_brush"); Play.Click("color_blue"); Play.Click("part_2");
		Host.Wait(1.5f);
		Assert.True(Play.Shows("The teapot looks as it should now."));
		Assert.True(Active("i08_teapot"));
		Assert.True(Shown("a08_color_teapot"));
		Assert.False(Shown("a08_basement_state_vaza"));
		Assert.False(Play.Shows("Paint the teapot in its colours"));
		string save = Save("Ivy");
		Assert.Contains("<zone_KP_vaza State=\"False\" Script=\"OpenGameTeapot\" />", save);
		Assert.Contains("<i08_teapot>Collider</i08_teapot>", save);
		Play.NoExceptions();
	}

	[Fact]
	public void TheTeapotFilledAtTheBarrelComesBackFull()
	{
		Play.ResumeIn("Jay", "scene08", Scenes.Entry08);
		Give("ico_teapot", "ico_strip");
		Play.Click("zone_KP_bochka");
		Take("ico_strip"); Play.Click("a08_teapot_water");
		// The barrel refuses the strip as a water carrier.
		Assert.True(Play.Shows("I can't carry water in that."));
		Host.Wait(1f);
		Take("ico_teapot"); Play.Click("a08_teapot_water");
		Host.Wait(1.5f);
		Assert.True(Play.Shows("Teapot with water"));
		Play.Click("BtnWindowIco");
		Host.Wait(3f);
		// After the full teapot's window closes, the close-up is shut and its zone is gone.
		Assert.False(GlobalConstant._KPopened);
		Assert.False(GameObject.Find("zone_KP_bochka") != null);
		Assert.Contains(CoreGame.player.Items, i => i.go.name == "ico_teapot_full");
		string save = Save("Jay");
		Assert.Contains("<ico_teapot_full allCount=\"1\" curCount=\"1\" />", save);
		// The save holds the full teapot as an item and the barrel's open animation.
		Assert.Contains("<bochka>anim_bochka_otkrita</bochka>", save);
		Play.NoExceptions();
	}

	[Fact]
	public void TheSafeDialTurnsEachDigitToTheRingAndOpensAtItsCode()
	{
		Play.ResumeIn("Jo", "scene12", Scenes.Entry12);
		Play.Click("handle");
		// The handle first refuses the unset code.
		Assert.True(Play.Shows("The safe won't open. The code is wrong."));
		Play.Click("digit_0");
		// Two plus clicks with no wait between them leave digit_0 at 1 after a second.
		Host.Click(GameObject.Find("plus")); Host.Click(GameObject.Find("plus"));
		Host.Wait(1f);
		Assert.Equal(1, GameObject.Find("digit_0").GetComponent<ChangeNumber>().currentNubmer);
		// A third plus brings digit_0 to 2. The code ends as 2, 1, 3, 2, and reaching it shows the
		// hint to pull the handle.
		Play.Click("plus");
		Play.Click("digit_1"); Play.Click("minus");
		Play.Click("digit_2"); Play.Click("plus"); Play.Click("plus");
		Play.Click("digit_3"); Play.Click("minus");
		Assert.Equal(new[] { 2, 1, 3, 2 }, Enumerable.Range(0, 4).Select(i => GameObject.Find("digit_" + i).GetComponent<ChangeNumber>().currentNubmer));
		Assert.True(Play.Shows("That is the code. Now the handle."));
		Play.Click("handle");
		Host.Wait(1.5f);
		// The opened safe is removed and saved as EnabledOff.
		Assert.Null(GameObject.Find("Safe"));
		Assert.Contains("<Safe>EnabledOff</Safe>", Save("Jo"));
		Play.NoExceptions();
	}

	[Fact]
	public void AWrongCodeOnTheKeypadFlashesRedAndClearsTheDigits()
	{
		Play.ResumeIn("Kai", "scene05");
		Play.Click("zone_HOG_05");
		Host.Wait(1.5f);
		Assert.Equal("hog05", Application.loadedLevelName);
		// The first two digits are clicked through Play.Click, the third through Host.Click with
		// no wait. That lets the red flash be seen 0.2 s later.
		Play.Click("btn_seif_1"); Play.Click("btn_seif_2");
		Host.Click(GameObject.Find("btn_seif_3"));
		Host.Wait(0.2f);
		Assert.True(Shown("hog1_state_seyf_knopki_red"));
		Host.Wait(0.5f);
		// The red light goes out within the next half second, and the entered digits are cleared.
		Assert.False(Shown("hog1_state_seyf_knopki_red"));
		Assert.Null(GameObject.Find("number_1").GetComponent<SpriteRenderer>().sprite);
		// The code 4, 0, 7 lights green and removes the safe within a second.
		foreach (int n in new[] { 4, 0 }) Play.Click("btn_seif_" + n);
		Host.Click(GameObject.Find("btn_seif_7"));
		Host.Wait(0.2f);
		Assert.True(Shown("hog1_state_seyf_knopki_green"));
		Host.Wait(1f);
		Assert.Null(GameObject.Find("seif"));
		Play.NoExceptions();
	}
}
