/*
 * A tower piece that the player selects before clicking a MainTower or Tower. The static PT holds
 * the selected piece, and MainTower clears it when a move ends. currentMT and curInTower give the
 * piece's tower and its 1-based height there.
 */
using UnityEngine;
using System.Collections;

public class PartTower : MonoBehaviour
{
    public MainTower currentMT;
    public int curInTower;
    public static PartTower PT;

    public int NumberPart;
    public int NumberInTower;

    public SpriteRenderer Effect;

    public void OnMouseDown()
    {
        // Clicking the selected piece again cancels the selection and disables every tower as a
        // target.
        if (PT == this)
        {
            SetEffect(false);
            PT = null;
            foreach (MainTower elems in FindObjectsOfType(typeof(MainTower)))
            {
                elems.gameObject.GetComponent<Collider2D>().enabled = false;
            }
        }
        else if (currentMT == null && !MainTower.Move || curInTower == currentMT.currentEmpty && !MainTower.Move)
        {
            // Because && binds tighter than ||, the condition above covers two cases, each only
            // while MainTower.Move is false: the piece is in no tower, or it is the top piece of
            // its tower (curInTower equals currentEmpty). Selecting enables every tower except the
            // piece's own.
            foreach (MainTower elems in FindObjectsOfType(typeof(MainTower)))
            {
                elems.gameObject.GetComponent<Collider2D>().enabled = true;
            }
            if (currentMT != null)
                currentMT.GetComponent<Collider2D>().enabled = false;
            PT = this;

            Camera_game_10.GC.audioComponent.clip = Camera_game_10.GC.soundClick;
            Camera_game_10.GC.audioComponent.Play();
            SetEffect(true);

        }
    }

    void OnMouseEnter()
    {
        // The hover highlight appears only when nothing is selected, and only on the top piece of
        // a tower.
        if (PT == null && currentMT != null && curInTower == currentMT.currentEmpty)
        {
            Effect.material.shader = Shader.Find("Particles/Alpha Blended");
            Effect.material.SetColor("_TintColor", new Color(0.7f, 0.7f, 0.7f, 1f));
        }

    }

    void OnMouseExit()
    {
        if (PT != this)
        {
            Effect.material.shader = Shader.Find("Sprites/Default");
            Effect.material.SetColor("_Color", new Color(1f, 1f, 1f, 1f));
        }
    }

    public void StartMove()
    {
        SetEffect(false);
        StartCoroutine("Alpha");
    }

    IEnumerator Alpha()
    {
        float opasity = 0f;
        SpriteRenderer sr = GetComponent<SpriteRenderer>();
        if (sr != null)
            sr.color = new Color(opasity, opasity, opasity, opasity);
        while (opasity < 1f)
        {
            // Opacity rises by 2 per second, so the fade-in from 0 takes about 0.5 s, roughly 30
            // frames at 60 fps.
            opasity += Time.deltaTime * 2f;
            if (sr != null)
                sr.color = new Color(opasity, opasity, opasity, opasity);
            yield return null;
        }
    }

    void SetEffect(bool state)
    {
        if (state)
        {
            Effect.material.shader = Shader.Find("Particles/Alpha Blended");
            Effect.material.SetColor("_TintColor", new Color(.85f, .85f, .85f, 1f));
        }
        else
        {
            Effect.material.shader = Shader.Find("Sprites/Default");
            Effect.material.SetColor("_Color", new Color(1f, 1f, 1f, 1f));
        }
    }
}
