/*
 * The dragon item is handled through the Apply base class. Start calls base.Start and then adds F1
 * to FirstApply. F1 removes the item from the current slot, disables and saves the Apply_dragon
 * collider, and plays this object's AudioSource. It then shows three sprites and sets _dragon on
 * zKP_altar's Altar_check, saving each change.
 */
using UnityEngine;

public class Apply_dragon : Apply {

protected override void Start () {
base.Start();
FirstApply+=F1;
}
void F1(){
GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
GameObject.Find("Apply_dragon").GetComponent<Collider2D>().enabled = false;
CoreGame.SaveProfile.SaveXML("Apply_dragon", Application.loadedLevelName);
gameObject.GetComponent<AudioSource>().Play();
GameObject.Find("a06_drakon_kp").GetComponent<SpriteRenderer>().enabled = true;
CoreGame.SaveProfile.SaveXML("a06_drakon_kp", "SpriteOn", Application.loadedLevelName);
GameObject.Find("drakon_light_kp").GetComponent<SpriteRenderer>().enabled = true;
CoreGame.SaveProfile.SaveXML("drakon_light_kp", "SpriteOn", Application.loadedLevelName);
GameObject.Find("drakon_shadow_kp").GetComponent<SpriteRenderer>().enabled = true;
CoreGame.SaveProfile.SaveXML("drakon_shadow_kp", "SpriteOn", Application.loadedLevelName);
// The flag is set both live and through SaveParam, so Altar_check's Update sees it on the next
// frame and the profile restores it after a reload.
GameObject.Find("zKP_altar").GetComponent<Altar_check>()._dragon = true;
CoreGame.SaveProfile.SaveParam("zKP_altar", "Altar_check", "_dragon", true, Application.loadedLevelName);
}
}
