/*
 * Each Clock is a dial in puzzle 7. While Game_7 is set, a click steps currentClock through 0–9
 * with wrap and turns the dial -36° over half a second. When the turn ends, AAA checks whether
 * every Clock shows its needClock.
 */
using UnityEngine;
using System;

public class Clock : MonoBehaviour
{
    public int currentClock;
    public int needClock;
    bool move = false;

    void OnMouseDown()
    {
        if (!move && GlobalConstant.Game_7)
        {
            if (currentClock == 9)
                currentClock = 0;
            else
                currentClock++;
            
            // move blocks further clicks until iTween calls AAA, which clears it.
            move = true;
            Game_07_camera.GC.audioComponent.clip = Game_07_camera.GC.soundClick;
            Game_07_camera.GC.audioComponent.Play();
            iTween.RotateAdd(gameObject, iTween.Hash("z", -36f, "time", 0.5f, "oncomplete", "AAA"));
        }
    }

    void AAA()
    {
        move = false;
        bool end = true;
        foreach (Clock c in FindObjectsOfType(typeof(Clock)))
        {
            if (c.currentClock != c.needClock)
                end = false;
        }
        if (end)
            Game_07_camera.GC.CompliteGame();
    }
}
