/*
 * The sword item is handled through the Apply base class, with F1 added to FirstApply after
 * base.Start. F1 clears the current slot, disables the Apply_sword collider and plays a sound. It
 * then shows two sprites and sets _sword on zKP_altar's Altar_check, saving every change.
 */
using UnityEngine;

public class Apply_sword : Apply {

protected override void Start () {
base.Start();
FirstApply+=F1;
}
void F1(){
GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
GameObject.Find("Apply_sword").GetComponent<Collider2D>().enabled = false;
CoreGame.SaveProfile.SaveXML("Apply_sword", Application.loadedLevelName);
gameObject.GetComponent<AudioSource>().Play();
GameObject.Find("a06_mech_kp").GetComponent<SpriteRenderer>().enabled = true;
CoreGame.SaveProfile.SaveXML("a06_mech_kp", "SpriteOn", Application.loadedLevelName);
GameObject.Find("mech_light_kp").GetComponent<SpriteRenderer>().enabled = true;
CoreGame.SaveProfile.SaveXML("mech_light_kp", "SpriteOn", Application.loadedLevelName);
GameObject.Find("zKP_altar").GetComponent<Altar_check>()._sword = true;
CoreGame.SaveProfile.SaveParam("zKP_altar", "Altar_check", "_sword", true, Application.loadedLevelName);
}
}
