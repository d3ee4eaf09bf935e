/*
 * Applying the item here turns on FullBlock, retires zApply_maidpass, saves i17_ventil and
 * zone_IE07 as clickable and an entry for mashinka_zakruta_kp, empties the slot and plays
 * open_stiralka; Z2, reached through AnimatorEdit.OnClicked, lifts the block, removes itself and
 * applies the same three changes to the live scene.
 */
using UnityEngine;

public class Pass_stir : Apply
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
        GameObject.Find("zApply_maidpass").GetComponent<Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML("zApply_maidpass", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("i17_ventil", "Collider", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("zone_IE07", "Collider", Application.loadedLevelName);
        // Saved with no parameter here; in Z2 this object's sprite is hidden, while the other two
        // get their colliders back.
        CoreGame.SaveProfile.SaveXML("mashinka_zakruta_kp", Application.loadedLevelName);

        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        CoreGame.SaveProfile.SaveAnimationState("stiralka", "state_open_door", Application.loadedLevelName);
        AnimatorEdit.OnClicked += Z2;
      StartCoroutine(  AnimatorEdit.FinishAnimation(GameObject.Find("stiralka").transform, "open_stiralka")
      );
    }
    void Z2()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z2;

        GameObject.Find("i17_ventil").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("mashinka_zakruta_kp").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("zone_IE07").GetComponent<Collider2D>().enabled = true;
    }
}
