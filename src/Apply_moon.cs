/*
 * The moon item is handled through the Apply base class, with F1 added to FirstApply after
 * base.Start. F1 clears the current slot, disables the Apply_moon collider and plays a sound. It
 * then shows two sprites and sets _moon on zKP_altar's Altar_check, saving every change.
 */
using UnityEngine;

public class Apply_moon : Apply {

protected override void Start () {
base.Start();
FirstApply+=F1;
}
void F1(){
GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
GameObject.Find("Apply_moon").GetComponent<Collider2D>().enabled = false;
CoreGame.SaveProfile.SaveXML("Apply_moon", Application.loadedLevelName);
gameObject.GetComponent<AudioSource>().Play();
GameObject.Find("a06_mesyac_kp").GetComponent<SpriteRenderer>().enabled = true;
CoreGame.SaveProfile.SaveXML("a06_mesyac_kp", "SpriteOn", Application.loadedLevelName);
GameObject.Find("mesyac_light_kp").GetComponent<SpriteRenderer>().enabled = true;
CoreGame.SaveProfile.SaveXML("mesyac_light_kp", "SpriteOn", Application.loadedLevelName);
GameObject.Find("zKP_altar").GetComponent<Altar_check>()._moon = true;
CoreGame.SaveProfile.SaveParam("zKP_altar", "Altar_check", "_moon", true, Application.loadedLevelName);
}
}
