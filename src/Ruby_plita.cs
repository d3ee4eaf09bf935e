/*
 * Handles four stones on one slab object through MultyApply events one to four: ruby, malachite,
 * emerald and diamond. Each F method clicks that stone's HintInScene zone, consumes the held item,
 * turns on FullBlock, saves the stone's Check_plita flag and animation state, and plays its
 * placing animation. The matching Z handler runs on AnimatorEdit.OnClicked. It releases FullBlock,
 * unhooks itself and sets the live Check_plita flag. F2 and F3 write the same keys and animations
 * as Malachite_plita and Emerald_plita, so both paths leave the same saved state.
 */
using UnityEngine;

public class Ruby_plita : MultyApply {
    void F1() {
        // Calls the zone's OnMouseDown directly as if it had been clicked.
        GameObject.Find("zApply_ruby22").GetComponent<HintInScene>().OnMouseDown();
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        // The _ruby flag is saved now; Z1 sets the live flag after the animation.
        CoreGame.SaveProfile.SaveParam("zKP_plita_close", "Check_plita", "_ruby", true, Application.loadedLevelName);
        CoreGame.SaveProfile.SaveAnimationState("rubin", "state_rubin", Application.loadedLevelName);
        // Each F method hooks only its own Z handler, so the flag set at the end matches the stone
        // placed.
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("rubin").transform, "set_rubin"));
    }
    void F2() {
        GameObject.Find("zApply_malachite22").GetComponent<HintInScene>().OnMouseDown();
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        // Uses the same _malch key and malahit animation as Malachite_plita.
        CoreGame.SaveProfile.SaveParam("zKP_plita_close", "Check_plita", "_malch", true, Application.loadedLevelName);
        CoreGame.SaveProfile.SaveAnimationState("malahit", "state_malaxit", Application.loadedLevelName);
        AnimatorEdit.OnClicked += Z2;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("malahit").transform, "set_malaxit"));
    }
    void F3() {
        GameObject.Find("zApply_emerald22").GetComponent<HintInScene>().OnMouseDown();
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        // Uses the same _emer key and izumrud animation as Emerald_plita.
        CoreGame.SaveProfile.SaveParam("zKP_plita_close", "Check_plita", "_emer", true, Application.loadedLevelName);
        CoreGame.SaveProfile.SaveAnimationState("izumrud", "state_izumrud", Application.loadedLevelName);
        AnimatorEdit.OnClicked += Z3;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("izumrud").transform, "set_izumrud"));
    }
    void F4() {
        GameObject.Find("zApply_diamond22").GetComponent<HintInScene>().OnMouseDown();
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        // The diamond's saved flag is _diam, set live in Z4.
        CoreGame.SaveProfile.SaveParam("zKP_plita_close", "Check_plita", "_diam", true, Application.loadedLevelName);
        CoreGame.SaveProfile.SaveAnimationState("almaz", "state_almaz", Application.loadedLevelName);
        AnimatorEdit.OnClicked += Z4;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("almaz").transform, "set_almaz"));
    }

    protected override void Start() {
        base.Start();
        // The order of one to four fixes which stone each event places: ruby, malachite, emerald,
        // diamond.
        one += F1;
        two += F2;
        three += F3;
        four += F4;
    }
    void Z1() {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        // Each Z handler removes itself before setting its flag, so later OnClicked events do not
        // set it again.
        AnimatorEdit.OnClicked -= Z1;
        GameObject.Find("zKP_plita_close").GetComponent<Check_plita>()._ruby = true;
    }
    void Z2() {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z2;
        GameObject.Find("zKP_plita_close").GetComponent<Check_plita>()._malch = true;
    }
    void Z3() {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z3;
        GameObject.Find("zKP_plita_close").GetComponent<Check_plita>()._emer = true;
    }
    void Z4() {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z4;
        // Only after Z4 does Check_plita see the diamond as placed.
        GameObject.Find("zKP_plita_close").GetComponent<Check_plita>()._diam = true;
    }

}
