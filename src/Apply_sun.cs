/*
 * The sun item is handled through the Apply base class, with F1 added to FirstApply after
 * base.Start. F1 clears the current slot, disables the Apply_sun collider and plays a sound. It
 * then shows two sprites and sets _sun on zKP_altar's Altar_check, saving every change.
 */
using UnityEngine;

public class Apply_sun : Apply {
protected override void Start () {
base.Start();
FirstApply+=F1;
}
void F1(){
GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
GameObject.Find("Apply_sun").GetComponent<Collider2D>().enabled = false;
CoreGame.SaveProfile.SaveXML("Apply_sun", Application.loadedLevelName);
gameObject.GetComponent<AudioSource>().Play();
GameObject.Find("a06_sun_kp").GetComponent<SpriteRenderer>().enabled = true;
CoreGame.SaveProfile.SaveXML("a06_sun_kp", "SpriteOn", Application.loadedLevelName);
GameObject.Find("sun_light_kp_object").GetComponent<SpriteRenderer>().enabled = true;
CoreGame.SaveProfile.SaveXML("sun_light_kp_object", "SpriteOn", Application.loadedLevelName);
GameObject.Find("zKP_altar").GetComponent<Altar_check>()._sun = true;
CoreGame.SaveProfile.SaveParam("zKP_altar", "Altar_check", "_sun", true, Application.loadedLevelName);
}
}
