/*
 * Passes interaction from one zone to its partner. Clicking a zone with swap set disables its
 * collider, and its sprite too when change is set. It saves those states for the current scene,
 * enables the partner through OnZone and plays an attached sound if there is one. OnZone turns the
 * partner's collider and sprite back on and saves both, so the swap lasts across reloads.
 */
using UnityEngine;

public class SwapZone : MonoBehaviour
{
    public SwapZone swapZone;
    public bool swap;
    public bool change;
    
    void OnMouseDown()
    {
        if (swap)
        {
            GetComponent<Collider2D>().enabled = false;
            CoreGame.SaveProfile.SaveXML(gameObject.name, WriteAndReadXML.Parametrs.ColliderOff, Application.loadedLevelName);
            if (change)
            {
                GetComponent<SpriteRenderer>().enabled = false;
                CoreGame.SaveProfile.SaveXML(gameObject.name, WriteAndReadXML.Parametrs.SpriteOff, Application.loadedLevelName);
            }
            swapZone.OnZone();
            if(GetComponent<AudioSource>()!=null)
            {
                GetComponent<AudioSource>().enabled = true;
                GetComponent<AudioSource>().Play();
            }
        }
    }
    public void OnZone()
    {
        GetComponent<Collider2D>().enabled = true;
        GetComponent<SpriteRenderer>().enabled = true;
        CoreGame.SaveProfile.SaveXML(gameObject.name, WriteAndReadXML.Parametrs.ColliderOn, Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML(gameObject.name, WriteAndReadXML.Parametrs.SpriteOn, Application.loadedLevelName);
    }

}
