/*
 * A left click with an empty hand opens the ladder; holding any item sends it back to its slot
 * through GoHome. The ladder opening saves its results first, holds FullBlock on, and chains two
 * animations through AnimatorEdit.OnClicked: Z1 swaps itself for Z2, closes the open KP view and
 * animates ladderMain, and Z2 lifts the block and enables zone_18.
 */
using UnityEngine;

public class Vinc_lestn : MonoBehaviour {


    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0)) 
        {
            if (CoreGame.player.itemInHand == string.Empty)
            {
                // открывать лестницу
                GameObject.Find("zClick_ladder").GetComponent<Collider2D>().enabled = false;
                // Both click zones are switched off so the ladder can't be opened again while the
                // chain runs; only zone_KP_lestnica gets a save entry.
                GameObject.Find("zone_KP_lestnica").GetComponent<Collider2D>().enabled = false;

                CoreGame.SaveProfile.SaveXML("zone_KP_lestnica", Application.loadedLevelName);

                CoreGame.SaveProfile.SaveXML("zone_18", "Collider", Application.loadedLevelName);

                CoreGame.SaveProfile.SaveAnimationState("ladderMain", "state_magnit_complete", Application.loadedLevelName);

                GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
                AnimatorEdit.OnClicked += Z1;
              StartCoroutine(  AnimatorEdit.FinishAnimation(GameObject.Find("VincLadder").transform, "add_magnette")); 
            }
            else
            {
               StartCoroutine( GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
            }
        }
    }

    void Z1()
    {
        AnimatorEdit.OnClicked -= Z1;
        AnimatorEdit.OnClicked += Z2;
      StartCoroutine(  KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, true));
        StartCoroutine(  AnimatorEdit.FinishAnimation(GameObject.Find("ladderMain").transform, "add_magnette"));
    }

    void Z2()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z2;
        GameObject.Find("zone_18").GetComponent<Collider2D>().enabled = true;
    }
}
