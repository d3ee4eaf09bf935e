/*
 * Starts the clamp puzzle. A click with an empty hand plays the ekran_out animation, and when it
 * ends the puzzle is marked active through GlobalConstant.Game_13, the hint system switches to
 * game mode and completion is routed to Camera_13.GC.CompliteGame. Holding any item sends that
 * item back to its slot instead.
 */
using UnityEngine;

public class StartGame_13 : MonoBehaviour {


    void OnMouseDown() {
        if (CoreGame.player.itemInHand == string.Empty) {
        CoreGame.SaveProfile.SaveAnimationState("Ekran_MI", "state_empty", Application.loadedLevelName);
        GetComponent<Collider2D>().enabled = false;

        AnimatorEdit.OnClicked += new AnimatorEdit.Click(OnFinishAnimation);

        Camera_13.GC.LoadResources();
        Camera_13.GC.audioComponent.clip = Camera_13.GC.soundSelect;
        Camera_13.GC.audioComponent.Play();

        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Ekran_MI").transform, "ekran_out"));
       }
         else {           
           StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
       }
        
    }

    void OnFinishAnimation() {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= new AnimatorEdit.Click(OnFinishAnimation);

        CoreGame.SaveProfile.SaveXML(name, WriteAndReadXML.Parametrs.ColliderOff, Application.loadedLevelName);
        // Setting Game_13 turns on Camera_13's caption and its cheat key.
        GlobalConstant.Game_13 = true;
        RecoveryHint.RH.SetActive(false);
        RecoveryHint.RH.SetActiveGame(true);
        RecoveryHint.RH.GetComponent<HintCompleteGame>().complite += () => Camera_13.GC.CompliteGame();

        GUI_Panel.gp.HidePanel();
        GetComponent<HintInScene>().SetActive(false, false);
    }


}
