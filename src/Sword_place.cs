using UnityEngine;

/// <summary>
/// Places the sword: Start hooks F1 to FirstApply after base.Start(). F1 saves the sword as placed,
/// clears the slot, plays set_mech on SwoApl and saves the zone_hiddendoor hint for scene18. Z1
/// then marks _Sword on the Zone's CheckGob. If _Pistol is also set, it opens scene19 and reloads
/// scene18.
/// </summary>
public class Sword_place : Apply
{
    private void F1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("zApply_sword").GetComponent<Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML("zApply_sword", Application.loadedLevelName);	
        // _Sword is saved as a parameter here, but it is set on the live CheckGob only in Z1.
        CoreGame.SaveProfile.SaveParam("Zone", "CheckGob", "_Sword", true, Application.loadedLevelName);
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        CoreGame.SaveProfile.SaveAnimationState("SwoApl", "state_mech_nameste", Application.loadedLevelName);
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("SwoApl").transform, "set_mech"));
        CoreGame.SaveProfile.SaveHint("zone_hiddendoor", false, false, 0, "scene18");	
    }

    protected override void Start()
    {
        base.Start();
        FirstApply += F1;
    }

    private void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;

        GameObject.Find("Zone").GetComponent<CheckGob>()._Sword = true;
        // Both flags are needed. Example: if the sword is placed first, _Pistol is still false and
        // nothing more happens; if the pistol is already set, the map state and scene18 saves are
        // written, then scene18 loads.
        if (GameObject.Find("Zone").GetComponent<CheckGob>()._Pistol)
        {
            GlobalMap.GM.GetLocations("scene19").CurState = Location.StateLocation.openActivate;
            CoreGame.SaveProfile.SaveHint("zone_19", true, true, 0, "scene18");
            CoreGame.SaveProfile.SaveXML("zone_hiddendoor","scene18");
            Application.LoadLevel("scene18");
        }
    }
}
