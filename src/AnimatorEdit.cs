/*
 * Static Animator and AudioSource helpers that report completion through shared static events.
 * FinishAnimation and FinishSound are coroutines that start playback, wait 0.1 s, poll each frame
 * until playback ends, and then raise their events. OnClicked keeps its subscribers after firing,
 * while ClickedClear and SoundEnd are dropped after one call. ClearSoundEvent ends a running sound
 * wait early, and ClearEvents drops every subscriber without calling it.
 */
using System;
using UnityEngine;
 
using System.Collections;

 
public static class AnimatorEdit {
    public delegate void Click();
    public static event Click OnClicked;
    public static event Click ClickedClear;
    public static event Click SoundEnd;
    private static bool playSound = false;
   

    public static IEnumerator FinishAnimation(this Transform t, string name) 
    {

        t.GetComponent<Animator>().Play(name);
        yield return new WaitForSeconds(0.1f);
        while(t != null && t.gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(name)) {
            yield return null;
        }
        // Only the event calls are guarded; an exception from a handler is written to the dump
        // with the transform and skips any handler not yet run.
        try{
        if (OnClicked != null)
        {
            OnClicked ();
        }
        if (ClickedClear != null)
        {
            ClickedClear();
            ClickedClear = null;
        }
        }
        catch(Exception e)
        {
            CoreGame.SaveProfile.CreateDump( "\nNameGameObject: " + t +" Exc = "+ e.ToString());   
        }
       
    }
  


    public static void StartAnimation(this Transform t, string name) {
        try {
            t.GetComponent<Animator>().Play(name);
        }
        catch {
            Debug.Log("Error");
        }
    }

    public static IEnumerator FinishSound( Transform t , string name) 
    {
        playSound = true;
        AudioSource audioSource=t.GetComponent<AudioSource>();
        audioSource.clip = Resources.Load<AudioClip>("Audio/" + name);
        audioSource.Play();
        yield return new WaitForSeconds(0.1f);
         // playSound is one flag for all calls, so ClearSoundEvent, or any FinishSound that ends,
         // clears it and stops every running loop.
         while(t != null && audioSource.isPlaying && playSound)
        {
            yield return null;}
        playSound = false;
        audioSource.Stop();
         if (SoundEnd != null)
        {
            SoundEnd ();
            SoundEnd = null;
        }
    }
    public static void ClearSoundEvent()
                {
                    if (SoundEnd != null)
                    {
                        SoundEnd();
                        SoundEnd = null;
                    }
                    playSound = false;
                }

    public static void ClearEvents() {
		SoundEnd=null; 
        ClickedClear=null;
		OnClicked=null;
    }
}
