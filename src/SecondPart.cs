/*
 * A piece of the second puzzle stage that trades places with another. The first click stores it in
 * Target1 and greys it. A second click on a different piece stores Target2 and exchanges their
 * slots and positions. After each swap, GameOnCamera09.GC checks both stages for completion.
 */
using UnityEngine;

public class SecondPart : MonoBehaviour
{
    public int CurrentSlot;
    public int MainSlot;

    public static SecondPart Target1;
    public static SecondPart Target2;

    private Material mt;

    void Start()
    {
        
    }

    public void OnMouseEnter()
    {
        if (this != Target1 && this != Target2)
        {
            // The material is cached here and later used by OnMouseDown and OnMouseExit, so a
            // piece must have been hovered once before those run.
            mt = GetComponent<SpriteRenderer>().material;
            mt.shader = Shader.Find("Particles/Alpha Blended");
            mt.SetColor("_TintColor", new Color(0.55f, 0.6f, 0.9f, 1f));
        }
    }

    public void OnMouseExit()
    {
        if (this != Target1)
        {
            mt.shader = Shader.Find("Sprites/Default");
            mt.SetColor("_Color", new Color(1f, 1f, 1f, 1f));
        }
    }


    void OnMouseDown()
    {
        if (Target1 == null)
        {
            mt.shader = Shader.Find("Sprites/Default");
            mt.SetColor("_Color", new Color(0.6f, 0.6f, 0.6f, 1f));
            Target1 = this;

            GameOnCamera09.GC.audioComponent.clip = GameOnCamera09.GC.soundClick;
            GameOnCamera09.GC.audioComponent.Play();
        }
        else if (Target1 != this)
        {
            // A second click on Target1 itself matches neither branch, so the piece stays
            // selected.
            Target2 = this;
            Swap();

            GameOnCamera09.GC.audioComponent.clip = GameOnCamera09.GC.soundSwap;
            GameOnCamera09.GC.audioComponent.Play();
        }
    }

    void Swap()
    {
        // Target1's slot and position are saved first, because both are overwritten before Target2
        // receives them.
        int TempCurrentSlot = Target1.CurrentSlot;
        Vector3 TempPos = Target1.transform.position;

        Target1.CurrentSlot = Target2.CurrentSlot;
        Target1.transform.position = Target2.transform.position;

        Target2.CurrentSlot = TempCurrentSlot;
        Target2.transform.position = TempPos;

        Target1.OnMouseExit();
        Target2.OnMouseExit();

        Target1 = null;
        Target2 = null;

        if (GameOnCamera09.GC.CheckFirst() && GameOnCamera09.GC.CheckSecond())
            GameOnCamera09.GC.CompliteGame();
    }
}
