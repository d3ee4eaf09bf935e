/*
 * The figure item is handled through the Apply base class, with F1 added to FirstApply after
 * base.Start. F1 clears the current slot, disables and saves the Apply_icefigure collider, and
 * plays this object's sound. It then shows three sprites and sets _figure on zKP_altar's
 * Altar_check, both live and in the saved profile.
 */
using UnityEngine;

public class Apply_figure : Apply {

protected override void Start () {
base.Start();
FirstApply+=F1;
}
void F1(){
GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
// The collider disabled here is the one named Apply_icefigure, not one named after this class.
GameObject.Find("Apply_icefigure").GetComponent<Collider2D>().enabled = false;
CoreGame.SaveProfile.SaveXML("Apply_icefigure", Application.loadedLevelName);
gameObject.GetComponent<AudioSource>().Play();
GameObject.Find("a06_velikan_kp").GetComponent<SpriteRenderer>().enabled = true;
CoreGame.SaveProfile.SaveXML("a06_velikan_kp", "SpriteOn", Application.loadedLevelName);
GameObject.Find("velikan_shadow_kp").GetComponent<SpriteRenderer>().enabled = true;
CoreGame.SaveProfile.SaveXML("velikan_shadow_kp", "SpriteOn", Application.loadedLevelName);
GameObject.Find("velikan_light_kp").GetComponent<SpriteRenderer>().enabled = true;
CoreGame.SaveProfile.SaveXML("velikan_light_kp", "SpriteOn", Application.loadedLevelName);
GameObject.Find("zKP_altar").GetComponent<Altar_check>()._figure = true;
CoreGame.SaveProfile.SaveParam("zKP_altar", "Altar_check", "_figure", true, Application.loadedLevelName);
}
}
