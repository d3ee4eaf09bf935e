/*
 * Reacts to the first successful apply on this object. It saves the new screen state, empties the
 * used inventory slot and plays the set_ekran animation while FullBlock's collider is enabled,
 * then disables that collider when the animation ends.
 */
using UnityEngine;

public class Ekran_apply : Apply {


    protected override void Start() {
        base.Start();
        FirstApply += OnFirstApply;
    }

    void OnFirstApply() {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        GetComponent<Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        CoreGame.SaveProfile.SaveAnimationState("Ekran_MI", "state_nameste", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("StartGame", "SpriteOff", Application.loadedLevelName);

        CoreGame.SaveProfile.SaveXML("planwet", "SpriteOn", "scene34");

        AnimatorEdit.OnClicked += new AnimatorEdit.Click(OnFinishAnimation);
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Ekran_MI").transform, "set_ekran"));
        
    }

    private void OnFinishAnimation() {
        // The StartGame sprite was already saved as off; this also hides it in the running scene.
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= new AnimatorEdit.Click(OnFinishAnimation);
        GameObject.Find("StartGame").GetComponent<SpriteRenderer>().enabled = false;
    }
}
