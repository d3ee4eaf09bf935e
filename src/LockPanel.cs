/*
 * On click, and only while GUI_Panel.gp.SP is up, toggles the panel lock and plays the matching
 * sound. It stores the choice per profile under the _Panel key, 1 for unlocked and 0 for locked;
 * Logo reads that key back.
 */
using UnityEngine;

public class LockPanel : MonoBehaviour
{
    public AudioClip Lock;
    public AudioClip Unlock;
    void OnMouseDown()
    {
        if (GUI_Panel.gp.SP == GUI_Panel.State.up)
        {
            if (GUI_Panel.gp.Lock)
            {
                PlayerPrefs.SetInt(Profile.CurrentName + "_Panel", 1);
                GUI_Panel.gp.Lock = false;
                GetComponent<AudioSource>().clip = Unlock;
                GetComponent<AudioSource>().Play();
            }
            else
            {
                PlayerPrefs.SetInt(Profile.CurrentName + "_Panel", 0);
                GUI_Panel.gp.Lock = true;
                GetComponent<AudioSource>().clip = Lock;
                GetComponent<AudioSource>().Play();
            }
        }
    }
}
