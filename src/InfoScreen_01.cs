/*
 * Reacts to a click on this object's collider by hiding its own sprite and showing several
 * foyer_ie_state sprites and the Text mesh, then passes each new state to
 * CoreGame.SaveProfile.SaveXML together with the loaded level's name.
 */
using UnityEngine;

public class InfoScreen_01 : MonoBehaviour
{
    private void OnMouseDown()
    {
        GetComponent<SpriteRenderer>().enabled = false;
        // Every change on screen is paired with a SaveXML call giving the same object name and the
        // matching On or Off value.
        CoreGame.SaveProfile.SaveXML(name, WriteAndReadXML.Parametrs.SpriteOff, Application.loadedLevelName);
        GameObject.Find("foyer_ie_state_konvert_open_kp").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("foyer_ie_state_pismo_kp").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("foyer_ie_state_frontback_kp").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("foyer_ie_state_pismo_shadow_kp").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("foyer_ie_state_konvert_open_kp").GetComponent<SpriteRenderer>().enabled = true;
        // Each named object must exist and be active, and Text must have a MeshRenderer; otherwise
        // this handler stops with an exception before the saves below run.
        GameObject.Find("Text").GetComponent<MeshRenderer>().enabled = true;

        CoreGame.SaveProfile.SaveXML("Text", WriteAndReadXML.Parametrs.TextMeshOn, Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("foyer_ie_state_konvert_open_kp", WriteAndReadXML.Parametrs.SpriteOn, Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("foyer_ie_state_pismo_kp", WriteAndReadXML.Parametrs.SpriteOn, Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("foyer_ie_state_frontback_kp", WriteAndReadXML.Parametrs.SpriteOn, Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("foyer_ie_state_pismo_shadow_kp", WriteAndReadXML.Parametrs.SpriteOn, Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("foyer_ie_state_konvert_open_kp", WriteAndReadXML.Parametrs.SpriteOn, Application.loadedLevelName);
    }
}
