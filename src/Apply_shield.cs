/*
 * The shield item is handled through the Apply base class, with F1 added to FirstApply after
 * base.Start. F1 clears the current slot, disables the Apply_shield collider and plays a sound. It
 * then shows two sprites and sets _shield on zKP_altar's Altar_check, saving every change.
 */
using UnityEngine;

public class Apply_shield : Apply {
protected override void Start () {
base.Start();
FirstApply+=F1;
}

void F1(){
GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
GameObject.Find("Apply_shield").GetComponent<Collider2D>().enabled = false;
CoreGame.SaveProfile.SaveXML("Apply_shield", Application.loadedLevelName);
gameObject.GetComponent<AudioSource>().Play();
GameObject.Find("a06_shit_kp").GetComponent<SpriteRenderer>().enabled = true;
CoreGame.SaveProfile.SaveXML("a06_shit_kp", "SpriteOn", Application.loadedLevelName);
GameObject.Find("shit_light_kp").GetComponent<SpriteRenderer>().enabled = true;
CoreGame.SaveProfile.SaveXML("shit_light_kp", "SpriteOn", Application.loadedLevelName);
GameObject.Find("zKP_altar").GetComponent<Altar_check>()._shield = true;
CoreGame.SaveProfile.SaveParam("zKP_altar", "Altar_check", "_shield", true, Application.loadedLevelName);
}
}
