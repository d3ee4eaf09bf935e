// Saving and restoring a scene's state, and moving between scenes: the player solves steps, leaves
// and comes back (by an exit and the back button, out of a hidden-object scene, through the menu and
// Play), and finds the scenes and a half-played mini-game as they were left.
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneStateTests
{
	/// <summary>The sword hung on the tapestry hook (MainApply), as scene01 must look from then on.</summary>
	static void SwordHung()
	{
		Assert.Null(GameObject.Find("i01_shpaga"));
		Assert.Null(GameObject.Find("zApply_sword"));
		Assert.Null(GameObject.Find("a01_hook"));
		Assert.True(GameObject.Find("a01_sword_hung").GetComponent<SpriteRenderer>().enabled);
		Assert.True(GameObject.Find("zone_05").GetComponent<Collider2D>().enabled);
		Assert.True(GameObject.Find("a01_gobelen").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("gobelen_open"));
		Assert.True(GameObject.Find("Zone").GetComponent<CheckGob>()._Sword);
		HintInScene chest = GameObject.Find("a01_chest").GetComponent<HintInScene>();
		Assert.True(chest.State && chest.Ready);
	}

	[Fact]
	public void ASolvedStepIsAsLeftAfterAnExitTheBackButtonAndAResumeFromTheMenu()
	{
		Play.ResumeIn("Eve", "scene01");
		Play.Click("zApply_sword");
		Assert.True(Play.Shows("Something could hang on this hook."));
		CoreGame.SaveProfile.SaveInventory("ico_kamen", 1, 1);
		CoreGame.SaveProfile.LoadInventory();
		Play.Click("Slot_1");
		Play.Click("zApply_sword");
		Assert.True(Play.Shows("That won't hang on the hook."));
		Host.Wait(1f);
		Play.Click("i01_shpaga");
		Play.Click("BtnWindowIco");
		Host.Wait(3f);
		Play.Click("Slot_2");
		Play.Click("zApply_sword");
		Host.Wait(1f);

		Play.Click("zone_05");
		Play.Until("scene05");
		Play.Click("Previus");
		Play.Until("scene01");
		SwordHung();

		Play.SaveExitAndPlay("scene01");
		SwordHung();
		Play.NoExceptions();
	}

	[Fact]
	public void AHiddenObjectSceneEnteredAgainKeepsTheOpenedChestLockAndSafe()
	{
		Play.ResumeIn("Hal", "scene05");
		Play.Click("zone_HOG_05");
		Play.Until("hog05");
		Play.Click("h_chest_key");
		Play.Click("h_chest_lock");
		foreach (int n in new[] { 4, 0, 7 }) Play.Click("btn_seif_" + n);
		Host.Wait(1f);
		Play.Click("Previus");
		Play.Until("scene05");

		Play.Click("zone_HOG_05");
		Play.Until("hog05");
		Assert.True(GameObject.Find("h_chest_lock").GetComponent<MassApply>().State);
		Assert.Null(GameObject.Find("seif"));
		Play.NoExceptions();
	}

	[Fact]
	public void AHalfPlayedMiniGameIsResumedAfterAReloadFromTheMenu()
	{
		Play.ResumeIn("Kim", "scene10", Scenes.Entry10);
		CoreGame.SaveProfile.SaveInventory("ico_bulb", 1, 1);
		CoreGame.SaveProfile.LoadInventory();
		Play.Click("zone_MI");
		Play.Until("MI_4_10");
		Play.Click("Slot_1");
		Play.Click("StarGame");

		Play.SaveExitAndPlay("scene10");
		Play.Click("zone_MI");
		Play.Until("MI_4_10");
		Assert.True(GlobalConstant.Game_4);
		Assert.False(GameObject.Find("StarGame").GetComponent<Collider2D>().enabled);
		Assert.Equal(2, Camera.main.GetComponent<Game_04>().Wire_1.Count);
		Assert.True(GameObject.Find("left_1").GetComponent<SpriteRenderer>().enabled);
		Play.NoExceptions();
	}
}
