using UnityEngine;

/// <summary>
/// Casts the spell on the vase through a chain of steps. F1 plays zakl on gorsocek. Z1 closes the
/// open KP panel. When that panel is fully closed, Z2 plays polkivnik_obros on polkovnik. Z3 then
/// opens the zone_dialog_ruf dialog. FullBlock stays enabled from F1 until Z3.
/// </summary>
public class Spell_vaza : Apply
{
    private void F1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("zApply_spell").GetComponent<Collider2D>().enabled = false;
        GameObject.Find("zone_KP_rufus").GetComponent<Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML("zone_KP_rufus", Application.loadedLevelName);	
		CoreGame.SaveProfile.SaveXML("zApply_spell", Application.loadedLevelName);	
        CoreGame.SaveProfile.SaveXML("zone_dialog_ruf", "Collider", Application.loadedLevelName);
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        CoreGame.SaveProfile.SaveAnimationState("polkovnik", "polkovnik_listya", Application.loadedLevelName);
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("gorsocek").transform, "zakl"));
    }

    protected override void Start()
    {
        base.Start();
        FirstApply += F1;
    }

    private void Z1()
    {
        AnimatorEdit.OnClicked -= Z1;
        // The close handler is attached before KP_Close starts, so it is in place when
        // eventFullClose fires.
        GameObject.Find("zone_KP_rufus").GetComponent<KP_action>().eventFullClose += () =>
        {
            StartCoroutine("Z2");
        };
        StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, true));
    }

    private void Z2()
    {
        // Removing Z2 from OnClicked does nothing if it was never added. Z3 is added before the
        // next animation starts.
        AnimatorEdit.OnClicked -= Z2;
        AnimatorEdit.OnClicked += Z3;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("polkovnik").transform, "polkivnik_obros"));
    }

    private void Z3()
    {
        AnimatorEdit.OnClicked -= Z3;
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        // Calling these OnMouseDown methods directly acts as a click on zone_dialog_ruf, so the
        // dialog opens with no input from the player.
        GameObject.Find("zone_dialog_ruf").GetComponent<Dialog>().OnMouseDown();
        GameObject.Find("zone_dialog_ruf").GetComponent<EventPick>().OnMouseDown();
    }
}
