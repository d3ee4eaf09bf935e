/*
 * When the item is applied, turns on FullBlock, retires zApply_loza, saves the gorhok2 and
 * loza_cut sprites and the zApply_spell collider as on, empties the slot and plays set_gosok; Z2,
 * called through AnimatorEdit.OnClicked, lifts the block, removes itself and shows those objects
 * in the live scene.
 */
using UnityEngine;

public class Loza_vaza : Apply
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
        GameObject.Find("zApply_loza").GetComponent<Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML("zApply_loza", Application.loadedLevelName);

        // These three entries match what Z2 turns on after the animation, so a reload shows the
        // finished state.
        CoreGame.SaveProfile.SaveXML("gorhok2", "SpriteOn", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("loza_cut", "SpriteOn", Application.loadedLevelName);

        CoreGame.SaveProfile.SaveXML("zApply_spell", "Collider", Application.loadedLevelName);

        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        CoreGame.SaveProfile.SaveAnimationState("gorsocek", "state_gorsok", Application.loadedLevelName);
        AnimatorEdit.OnClicked += Z2;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("gorsocek").transform, "set_gosok"));
    }

    void Z2()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z2;
        GameObject.Find("zApply_spell").GetComponent<Collider2D>().enabled = true;

        GameObject.Find("gorhok2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("loza_cut").GetComponent<SpriteRenderer>().enabled = true;
    }
}
