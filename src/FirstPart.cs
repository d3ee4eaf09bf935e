/*
 * Handles selection among puzzle-9 pieces while GlobalConstant.Game_9 is set. Hovering swaps the
 * material to a particle shader with a white tint. A click selects the piece with a 0.6 grey tint,
 * deselects it if it was already selected, or resets the previous selection through DefaultState
 * and selects this one. The static Target is the single selection shared by every piece.
 */
using UnityEngine;

public class FirstPart : MonoBehaviour
{
    public int CurrentPos;
    public int NeedPos;
    public static FirstPart Target;
    Material mt;

    void Start()
    {
        
    }

    public void OnMouseEnter()
    {
        if (GlobalConstant.Game_9 && Target != this)
        {
            // mt is assigned only here, so the click and exit handlers rely on the pointer having
            // entered this piece first.
            mt = GetComponent<SpriteRenderer>().material;
            mt.shader = Shader.Find("Particles/Alpha Blended");
            mt.SetColor("_TintColor", new Color(1f, 1f, 1f, 1f));
        }
    }

    public void OnMouseExit()
    {
        // The selected piece keeps its grey tint when the pointer leaves.
        if (GlobalConstant.Game_9 && Target != this && this != Target)
        {
            mt.shader = Shader.Find("Sprites/Default");
            mt.SetColor("_Color", new Color(1f, 1f, 1f, 1f));
        }
    }

    void OnMouseDown()
    {
        if (GlobalConstant.Game_9)
        {
            if (Target == null)
            {
                mt.shader = Shader.Find("Sprites/Default");
                mt.SetColor("_Color", new Color(0.6f, 0.6f, 0.6f, 1f));
                GameOnCamera09.GC.audioComponent.clip = GameOnCamera09.GC.soundClick;
                GameOnCamera09.GC.audioComponent.Play();
                Target = this;
            }
            else
            {
                if (Target == this)
                {
                    mt.shader = Shader.Find("Sprites/Default");
                    mt.SetColor("_Color", new Color(1f, 1f, 1f, 1f));
                    Target = null;
                }
                else
                {
                    GameOnCamera09.GC.audioComponent.clip = GameOnCamera09.GC.soundClick;
                    GameOnCamera09.GC.audioComponent.Play();
                    // The old selection goes back to plain white before this piece takes over
                    // Target.
                    Target.DefaultState();
                    mt.shader = Shader.Find("Sprites/Default");
                    mt.SetColor("_Color", new Color(0.6f, 0.6f, 0.6f, 1f));
                    Target = this;
                }
            }
        }
    }

    public void DefaultState()
    {
        mt.shader = Shader.Find("Sprites/Default");
        mt.SetColor("_Color", new Color(1f, 1f, 1f, 1f));
    }
}
