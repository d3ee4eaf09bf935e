/*
 * Applying the pistol records it in the Zone object's CheckGob, both in the save through the
 * _Pistol property name and in the scene from Z2. When Z2 finds _Sword already set too, it unlocks
 * scene19 on the global map, saves the zone_19 hint and a zone_hiddendoor entry for scene18, and
 * reloads scene18, where Events_18 checks for zone_hiddendoor.
 */
using UnityEngine;

public class Pistol_place : Apply
{

    // Use this for initialization
    protected override void Start()
    {
        base.Start();

        FirstApply += Z1;
    }

    void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("zApply_pistol").GetComponent<Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML("zApply_pistol", Application.loadedLevelName);

        CoreGame.SaveProfile.SaveParam("Zone", "CheckGob", "_Pistol", true, Application.loadedLevelName);

        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        CoreGame.SaveProfile.SaveAnimationState("PisApl", "pistol_nameste", Application.loadedLevelName);
        AnimatorEdit.OnClicked += Z2;
      StartCoroutine(  AnimatorEdit.FinishAnimation(GameObject.Find("PisApl").transform, "set_pistol")
           );

      CoreGame.SaveProfile.SaveHint("zone_hiddendoor", false, false, 1, "scene18");
    }

    void Z2()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z2;


        GameObject.Find("Zone").GetComponent<CheckGob>()._Pistol = true;
        if (GameObject.Find("Zone").GetComponent<CheckGob>()._Sword)
        {
            GlobalMap.GM.GetLocations("scene19").CurState = Location.StateLocation.openActivate;
            CoreGame.SaveProfile.SaveHint("zone_19",true, true, 0 , "scene18");
            CoreGame.SaveProfile.SaveXML("zone_hiddendoor", "scene18");
            // Reloading scene18 runs the scene's load handlers again, including Events_18's
            // OnLevelWasLoaded.
            Application.LoadLevel("scene18");
        }
    }
}
