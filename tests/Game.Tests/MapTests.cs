// The global map: taken, opened with the compass, closed, and used to travel to a location that a
// puzzle step opened, which is still open after the profile is loaded again.
using System.Linq;
using UnityEngine;
using Xunit;

public class MapTests
{
	[Fact]
	public void TakingTheMapArmsTheCompassAndTheDoorAndBothSurviveAReload()
	{
		Play.ResumeIn("Tom", "scene");
		Play.Click("zone_KP_map");
		Play.Click("map_paper_1");
		Play.Click("scenes_00_map");
		Play.Click("map_on_click");
		Host.Wait(3f);
		Assert.True(GameObject.Find("GUI_compas").GetComponent<Collider2D>().enabled);

		Play.SaveExitAndPlay("scene");
		Assert.True(GameObject.Find("GUI_compas").GetComponent<Collider2D>().enabled);
		Assert.Null(GameObject.Find("zone_KP_map"));
		Assert.False(GameObject.Find("zone_KP_door").GetComponent<KP_action>()._cond_2);
		Play.Click("GUI_compas");
		Assert.True(GlobalMap.GM.Open);
		Assert.True(GlobalMap.GM.GetLocations("scene").GetComponent<SpriteRenderer>().enabled);
		Play.NoExceptions();
	}

	[Fact]
	public void TheMapOpensClosesAndTravelsToTheLocationAPuzzleOpenedAfterTheProfileIsLoadedAgain()
	{
		// The map was taken earlier: the save holds it, and the inventory loads it as on a profile load.
		Play.ResumeIn("Mia", "scene05");
		CoreGame.SaveProfile.SaveInventory("scenes_00_map", 1, 1);
		CoreGame.SaveProfile.LoadInventory();
		Play.Click("i05_pogodnik");
		Play.Click("BtnWindowIco");
		Host.Wait(3f);
		Play.Click("Slot_1");
		Play.Click("zApply_pogodnik");
		Host.Wait(1f);

		Play.SaveExitAndPlay("scene05");
		Assert.Equal("HiddenObject", GameObject.Find("zone_KP_sewers").tag);
		Play.Click("GUI_compas");
		Assert.True(GlobalMap.GM.Open);
		Play.Click("map_close");
		Assert.False(GlobalMap.GM.Open);

		Play.Click("GUI_compas");
		Host.Click(GlobalMap.GM.GetLocations("scene06").gameObject);
		Play.Until("scene06");
		Assert.False(GlobalMap.GM.Open);
		Play.NoExceptions();
	}
}
