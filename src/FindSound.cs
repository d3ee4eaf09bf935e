/*
 * Editor context-menu tools: Find logs each AudioSource not tagged Action_Snd, Recovery_Snd or
 * Music_Snd, and Volume mutes every AudioSource.
 */
using UnityEngine;

public class FindSound : MonoBehaviour
{
    [ContextMenu("Find")]
    void Find()
    {
        foreach (AudioSource audio in FindObjectsOfType<AudioSource>())
        {
            if (audio.tag != "Action_Snd" && audio.tag != "Recovery_Snd" && audio.tag != "Music_Snd")
                Debug.Log(audio.name);
        }
    }

    [ContextMenu("Volume")]
    void Volume()
    {
        foreach (AudioSource audio in FindObjectsOfType<AudioSource>())
        {
            audio.volume = 0f;
        }
    }
}
