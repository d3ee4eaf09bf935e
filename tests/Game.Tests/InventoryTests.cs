// Inventory (J9), using items on zones (J10) and close-ups (J11), played in scene06 and scene22.
using System.Linq;
using System.Xml.Linq;
using UnityEngine;
using Xunit;

public class InventoryTests
{
	/// <summary>
	/// Reads the named profile's save afresh on each call.
	/// </summary>
	static XElement Save(string profile) { return XDocument.Load(Play.SaveFile(profile)).Root; }
	/// <summary>
	/// The sprite of slot n, or null when the slot is empty; tests compare its name with item ids
	/// such as ico_doorkey.
	/// </summary>
	static Sprite Slot(int n) { return GameObject.Find("Slot_" + n).GetComponent<SpriteRenderer>().sprite; }
	/// <summary>
	/// Whether FullBlock's collider is on; the tests expect it on while an item's animation plays
	/// and off once it ends.
	/// </summary>
	static bool Blocked() { return GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled; }
	static string Message() { return Camera.main.GetComponent<Message_script>()._setMes; }

	/// <summary>Picks the item and clicks the popup's Ok; the icon flies into its slot.</summary>
	static void Pick(string item)
	{
		Play.Click(item);
		// BtnWindowIco is the popup's Ok; the two-second wait covers the icon's flight, after
		// which the slot shows it.
		Play.Click("BtnWindowIco");
		Host.Wait(2f);
	}

	/// <summary>Takes the item of that slot in hand and clicks the zone with it.</summary>
	static void Use(int slot, string zone)
	{
		// Clicking a slot puts its item in hand; the following zone click uses it there.
		Play.Click("Slot_" + slot);
		Play.Click(zone);
	}

	[Fact]
	public void PickedItemsShowTheirNameInThePopupThenLandInTheSlotsAndTheSave()
	{
		Play.ResumeIn("Ann", "scene06");
		// The save already counts the key while the popup is still open, so it is written on
		// pickup, before Ok.
		Play.Click("i06_doorkey");
		Assert.True(WindowIcons.WI.open);
		Assert.Equal("Door key", GameObject.Find("names").GetComponent<GUIText>().text);
		Assert.Equal("1", (string)Save("Ann").Element("Inventory").Element("ico_doorkey").Attribute("allCount"));

		Play.Click("BtnWindowIco");
		Host.Wait(2f);
		Pick("i06_dragon");
		Assert.False(WindowIcons.WI.open);
		// Slots fill in pickup order and slot 3 stays empty; the save's Inventory keeps the same
		// order.
		Assert.Equal("ico_doorkey", Slot(1).name);
		Assert.Equal("ico_dragon", Slot(2).name);
		Assert.Null(Slot(3));
		Assert.Equal(new[] { "Door key", "Dragon figurine" }, CoreGame.player.Items.Select(i => i.name));
		// The picked objects leave the scene, and the dragon's scene entry is marked Delete.
		Assert.Null(GameObject.Find("i06_doorkey"));
		XElement save = Save("Ann");
		Assert.Equal(new[] { "ico_doorkey", "ico_dragon" }, save.Element("Inventory").Elements().Select(e => e.Name.LocalName));
		Assert.Equal("Delete", (string)save.Element("scenes_scene06").Element("i06_dragon"));
		Play.NoExceptions();
	}

	[Fact]
	public void TheScrollButtonsPageARestoredInventoryWithinItsBounds()
	{
		Play.StartWithProfile("Cid");
		CoreGame.SaveProfile.CreateAccountSave("Cid");
		// Eight items are saved for a view of seven slots.
		foreach (string n in new[] { "ico_doorkey", "ico_dragon", "ico_ruby", "ico_malachite", "ico_emerald", "ico_diamond", "ico_rose", "ico_forcestone" })
			CoreGame.SaveProfile.SaveInventory(n, 1, 1);
		CoreGame.SaveProfile.SaveCurrentScenes("scene22");
		Play.Click("btn_Play");
		Host.Wait(2f);
		Assert.Equal("ico_doorkey", Slot(1).name);
		// At the start slots 1 to 7 show items one to seven; the eighth, ico_forcestone, is out of
		// view.
		Assert.Equal("ico_rose", Slot(7).name);

		Play.Click("Btn_Plus");
		// Eight items in seven slots leave one step: after two Plus clicks slot 1 shows the second
		// item and slot 7 the eighth, so the view moved by one only; the two Minus clicks likewise
		// stop at the first item.
		Play.Click("Btn_Plus");
		Assert.Equal("ico_dragon", Slot(1).name);
		Assert.Equal("ico_forcestone", Slot(7).name);
		Play.Click("Btn_Minus");
		Play.Click("Btn_Minus");
		Assert.Equal("ico_doorkey", Slot(1).name);
		Play.NoExceptions();
	}

	[Fact]
	public void AnUnlockedPanelSlidesDownAndComesUpUnderTheMouseThenLocksAgain()
	{
		Play.ResumeIn("Dan", "scene06");
		Transform panel = GameObject.Find("GUI_Panel").transform;
		float top = panel.position.y;
		// Unlocking is stored as 1 in Dan_Panel, and locking again as 0.
		Play.Click("BtnLock");
		Assert.False(GUI_Panel.gp.Lock);
		Assert.Equal(1, PlayerPrefs.GetInt("Dan_Panel"));

		// Unlocked, the panel slides down within three seconds and sits lower than it started.
		Host.Wait(3f);
		Assert.Equal(GUI_Panel.State.down, GUI_Panel.gp.SP);
		Assert.True(panel.position.y < top);
		// With the panel down, this click at Screen.height - 20 brings it back up within a second.
		Host.ClickScreen(new Vector2(Screen.width / 2f, Screen.height - 20));
		Host.Wait(1f);
		Assert.Equal(GUI_Panel.State.up, GUI_Panel.gp.SP);
		Assert.True(panel.position.y >= top);

		Play.Click("BtnLock");
		Assert.True(GUI_Panel.gp.Lock);
		Assert.Equal(0, PlayerPrefs.GetInt("Dan_Panel"));
		Play.NoExceptions();
	}

	[Fact]
	public void TheKeyOpensTheBasementDoorAtTheEndOfItsAnimationAndIsUsedUp()
	{
		Play.ResumeIn("Eve", "scene06");
		Pick("i06_doorkey");
		// zone_KP_door opens the close-up; the key is then used on zKP_door inside it.
		Play.Click("zone_KP_door");
		Use(1, "zKP_door");
		// While the opendoor animation plays, input is blocked and zone_basement's collider stays
		// off.
		Assert.True(Blocked());
		Assert.True(GameObject.Find("doorkey").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("opendoor"));
		Assert.False(GameObject.Find("zone_basement").GetComponent<Collider2D>().enabled);

		// After two seconds the animation is over: the block lifts, the close-up shuts with
		// KP_door parked at (10, 10, 10), the basement zone and door sprite come on, and the key
		// is gone from items, slot and save.
		Host.Wait(2f);
		Assert.False(Blocked());
		Assert.False(GlobalConstant._KPopened);
		Assert.Equal(new Vector3(10, 10, 10), GameObject.Find("KP_door").transform.position);
		Assert.True(GameObject.Find("zone_basement").GetComponent<Collider2D>().enabled);
		Assert.True(GameObject.Find("a06_podval_door").GetComponent<SpriteRenderer>().enabled);
		Assert.Empty(CoreGame.player.Items);
		Assert.Null(Slot(1));
		XElement save = Save("Eve");
		Assert.Empty(save.Element("Inventory").Elements());
		// The scene save records zone_basement as Collider and zone_KP_door as Delete, and the map
		// opens scene07.
		Assert.Equal("Collider", (string)save.Element("scenes_scene06").Element("zone_basement"));
		Assert.Equal("Delete", (string)save.Element("scenes_scene06").Element("zone_KP_door"));
		Assert.Equal("openActivate", (string)save.Element("Map").Element("scene07"));
		Play.NoExceptions();
	}

	[Fact]
	public void AnEmptyHandAsksAWrongItemIsRefusedAndGoesHomeAndTheDragonStandsOnTheAltar()
	{
		Play.ResumeIn("Fay", "scene06");
		Pick("i06_doorkey");
		Pick("i06_dragon");
		Play.Click("zone_KP_altar");
		// Clicking the zone with nothing in hand gives its hint text.
		Play.Click("Apply_dragon");
		Assert.Equal("Something should stand on this altar.", Message());

		// The key is refused: the message shows, the hand empties and after two seconds slot 1's
		// sprite is shown again, with both items still held.
		Use(1, "Apply_dragon");
		Host.Wait(2f);
		Assert.Equal("That won't help here.", Message());
		Assert.Equal("", CoreGame.player.itemInHand);
		Assert.True(GameObject.Find("Slot_1").GetComponent<SpriteRenderer>().enabled);
		Assert.Equal(2, CoreGame.player.Items.Count);

		// The dragon is taken: it appears on the altar, Altar_check._dragon turns true, slot 2
		// empties and only the key remains in the save.
		Use(2, "Apply_dragon");
		Host.Wait(0.5f);
		Assert.True(GameObject.Find("a06_drakon_kp").GetComponent<SpriteRenderer>().enabled);
		Assert.True(GameObject.Find("zKP_altar").GetComponent<Altar_check>()._dragon);
		Assert.Null(Slot(2));
		XElement save = Save("Fay");
		Assert.Equal(new[] { "ico_doorkey" }, save.Element("Inventory").Elements().Select(e => e.Name.LocalName));
		Assert.Equal("Delete", (string)save.Element("scenes_scene06").Element("Apply_dragon"));
		// The altar's field is saved under scenaParam as the lowercase string "true".
		Assert.Equal("true", (string)save.Element("scenaParam_scene06").Element("zKP_altar").Attribute("_dragon"));
		Play.NoExceptions();
	}

	[Fact]
	public void TheSlabTakesEachGemWithItsOwnAnimation()
	{
		Play.ResumeIn("Gil", "scene22");
		Pick("i22_ruby");
		Pick("i22_malachite");
		Play.Click("zApply_gems22");
		Assert.Equal("The slab has four empty sockets.", Message());

		// The ruby is in slot 1; while set_rubin plays, input is blocked.
		Use(1, "zApply_gems22");
		Assert.True(Blocked());
		Assert.True(GameObject.Find("rubin").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("set_rubin"));
		Host.Wait(2f);
		Assert.False(Blocked());
		// Once the ruby is used up the malachite has moved into slot 1, so slot 1 is used again.
		Use(1, "zApply_gems22");
		Host.Wait(2f);
		Check_plita slab = GameObject.Find("zKP_plita_close").GetComponent<Check_plita>();
		Assert.True(slab._ruby && slab._malch);
		Assert.Empty(CoreGame.player.Items);
		XElement save = Save("Gil");
		Assert.Empty(save.Element("Inventory").Elements());
		Assert.Equal("true", (string)save.Element("scenaParam_scene22").Element("zKP_plita_close").Attribute("_malch"));
		// The malahit animator's state is saved under scenes_animation as state_malaxit.
		Assert.Equal("state_malaxit", (string)save.Element("scenes_animation_scene22").Element("malahit"));
		Play.NoExceptions();
	}

	[Fact]
	public void ALockedCloseUpGivesItsConditionAndAnOpenOneClosesOnTheBackdrop()
	{
		Play.ResumeIn("Hal", "scene06");
		// A locked close-up only shows its condition message; _KPopened stays false and KP_chest
		// stays parked at (10, 10, 10).
		Play.Click("zone_KP_chest");
		Assert.Equal("The chest is locked tight.", Message());
		Assert.False(GlobalConstant._KPopened);
		Assert.Equal(new Vector3(10, 10, 10), GameObject.Find("KP_chest").transform.position);

		Play.Click("zone_KP_altar");
		Assert.True(GlobalConstant._KPopened);
		// The altar close-up opens at (0, 0.5, -4) and turns on Blockirator's collider.
		Assert.Equal(new Vector3(0, 0.5f, -4), GameObject.Find("KP_altar").transform.position);
		Assert.True(GameObject.Find("Blockirator").GetComponent<Collider2D>().enabled);

		// Clicking Blockirator closes the close-up within a second, parks it at (10, 10, 10) and
		// turns Blockirator's collider off again.
		Play.Click("Blockirator");
		Host.Wait(1f);
		Assert.False(GlobalConstant._KPopened);
		Assert.Equal(new Vector3(10, 10, 10), GameObject.Find("KP_altar").transform.position);
		Assert.False(GameObject.Find("Blockirator").GetComponent<Collider2D>().enabled);
		Play.NoExceptions();
	}
}
