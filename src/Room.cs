/*
 * Rooms in puzzle 6 swap the sprites of their "form" children. The first click stores that child
 * in the static R1 and tints it. The second click stores the clicked child in R2, exchanges the
 * two sprites, resets both materials and clears R1 and R2. After every click all Rooms are
 * checked, and when each form shows its mainForm, Game_06_camera.GC completes the puzzle.
 */
using UnityEngine;

public class Room : MonoBehaviour
{
    public Sprite mainForm;
    public static GameObject R1 = null;
    public static GameObject R2 = null;

    void OnMouseDown()
    {
        if (R1 == null)
        {
            R1 = transform.FindChild("form").gameObject;
            Material mt = R1.GetComponent<SpriteRenderer>().material;
            mt.shader = Shader.Find("Particles/Alpha Blended");
            mt.SetColor("_TintColor", new Color(0.75f, 0.75f, 0.75f, 1f));
            Game_06_camera.GC.audioComponent.clip = Game_06_camera.GC.soundClick;
            Game_06_camera.GC.audioComponent.Play();
        }
        else
        {
            Game_06_camera.GC.audioComponent.clip = Game_06_camera.GC.soundClick;
            Game_06_camera.GC.audioComponent.Play();
            // Clicking the same room twice makes R2 equal R1, so the swap changes nothing and only
            // clears the selection.
            R2 = transform.FindChild("form").gameObject;
            Sprite sp = R1.GetComponent<SpriteRenderer>().sprite;
            R1.GetComponent<SpriteRenderer>().sprite = R2.GetComponent<SpriteRenderer>().sprite;
            R2.GetComponent<SpriteRenderer>().sprite = sp;
            Material mt = R1.GetComponent<SpriteRenderer>().material;
            mt.shader = Shader.Find("Sprites/Default");
            mt.SetColor("_TintColor", new Color(1f, 1f, 1f, 1f));
            Material mt2 = R2.GetComponent<SpriteRenderer>().material;
            mt2.shader = Shader.Find("Sprites/Default");
            mt2.SetColor("_TintColor", new Color(1f, 1f, 1f, 1f));
            R1 = null;
            R2 = null;
        }

        bool End = true;
        foreach (Room r in FindObjectsOfType(typeof(Room)))
            if (r.mainForm != r.transform.FindChild("form").GetComponent<SpriteRenderer>().sprite)
                End = false;

        if (End)
            Game_06_camera.GC.CompliteGame();
    }

    void OnMouseEnter()
    {
        // R2 is cleared at the end of each swap, so the hover tint applies whenever the pointer
        // enters.
        if (R1 == null || R2 == null)
        {
            Material mt = transform.FindChild("form").GetComponent<SpriteRenderer>().material;
            mt.shader = Shader.Find("Particles/Alpha Blended");
            mt.SetColor("_TintColor", new Color(0.75f, 0.75f, 0.75f, 1f));
        }
    }

    void OnMouseExit()
    {
        // The selected form keeps its tint when the pointer leaves.
        if (R1 != transform.FindChild("form").gameObject)
        {
            Material mt = transform.FindChild("form").GetComponent<SpriteRenderer>().material;
            mt.shader = Shader.Find("Sprites/Default");
            mt.SetColor("_TintColor", new Color(1f, 1f, 1f, 1f));
        }
    }
}
