/*
 * Each section is a node in the maze, linked to up to four neighbor sections. Play shows the
 * section and its background, moves kyrsor to the child "pos" while keeping its z, stores itself
 * in the static sectionMaze and enables only the arrows whose neighbor exists. Stop hides only the
 * background. Playing a section whose completeGame is true ends the maze instead. CompleteGame
 * saves progress, opens scene21 on the map and loads scene21 after the Fanfar win animation.
 */
using UnityEngine;
using System.Collections.Generic;

public class SectioMaze : MonoBehaviour
{
    public GameObject background;
    public SectioMaze Left;
    public SectioMaze Right;
    public SectioMaze Top;
    public SectioMaze Back;

    /// <summary>
    /// Static and refilled by every section's Awake, so the list holds one entry per arrow in the
    /// order Left, Right, Top, Back.
    /// </summary>
    private static List<GameObject> arrows = new List<GameObject>();
    private static GameObject cursor;

    public bool completeGame = false;

    /// <summary>
    /// This is the current section; Arrows calls Stop on it and Play on the chosen neighbor.
    /// </summary>
    public static SectioMaze sectionMaze;

    void Awake()
    {
        arrows.Clear();
        arrows.Add(GameObject.Find("arrowLeft"));
        arrows.Add(GameObject.Find("arrowRight"));
        arrows.Add(GameObject.Find("arrowTop"));
        arrows.Add(GameObject.Find("arrowBack"));
        cursor = GameObject.Find("kyrsor");
    }

    public void Play()
    {
        if (completeGame)
        {
            CompleteGame();
            RecoveryHint.RH.SetActiveGame(false);
            RecoveryHint.RH.SetActive(true);
        }
        else
        {
            Vector3 pos = transform.FindChild("pos").transform.position;
            cursor.transform.position = new Vector3(pos.x, pos.y, cursor.transform.position.z);
            // Stop hides only the background, so this sprite stays enabled after the player moves
            // on.
            GetComponent<SpriteRenderer>().enabled = true;
            background.GetComponent<SpriteRenderer>().enabled = true;

            sectionMaze = this;

            // With only Left and Top set, arrows 0 and 2 are shown and clickable, while arrows 1
            // and 3 lose both sprite and collider.
            if (Left != null)
                SetActiveArrow(arrows[0], true);
            else
                SetActiveArrow(arrows[0], false);

            if (Right != null)
                SetActiveArrow(arrows[1], true);
            else
                SetActiveArrow(arrows[1], false);

            if (Top != null)
                SetActiveArrow(arrows[2], true);
            else
                SetActiveArrow(arrows[2], false);

            if (Back != null)
                SetActiveArrow(arrows[3], true);
            else
                SetActiveArrow(arrows[3], false);
        }
    }

    public void Stop()
    {
        background.GetComponent<SpriteRenderer>().enabled = false;
    }

    private void SetActiveArrow(GameObject g, bool b)
    {
        g.GetComponent<Collider2D>().enabled = b;
        g.GetComponent<SpriteRenderer>().enabled = b;
    }
    
    public void CompleteGame()
    {
        // Clearing the shared list means arrows cannot be toggled until the sections run Awake
        // again.
        arrows.Clear();
        Game_08.GM.completeGame = true;
        GUI_Panel.gp.ShowPanel();

        CoreGame.SaveProfile.SaveXML("zone_MI_maze", "scene20");

        CoreGame.SaveProfile.SaveXML("zone_21", "Collider", "scene20");
        CoreGame.SaveProfile.SaveHint("zone_21", true, true, 0, "scene20");
        GlobalMap.GM.GetLocations("scene21").CurState = Location.StateLocation.openActivate;
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;

        // Each call adds a new AnimationObject to Fanfar, and its handler is attached before
        // PlayAnimation starts.
        AnimationObject ao = GameObject.Find("Fanfar").AddComponent<AnimationObject>();
        ao.FinishAnim += () =>
        {
            GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
            // The maze leaves without PreviusSceneGame, so its controller is taken off the camera here.
            Destroy(Game_08.GM);
            Application.LoadLevel("scene21");
        };
        ao.PlayAnimation("win_start");
    }
}
