/*
 * On click, links the zone_05 transition to a movie: the transition's CloseScenes event plays
 * Movies, and the movie's finish loads the zone's scenesName. It then triggers the transition and
 * records ColliderOff for this object in the current scene.
 */
using UnityEngine;

public class Scenes_04_movie : MonoBehaviour
{
    void OnMouseDown()
    {
        GameObject.Find("zone_05").GetComponent<Perexod>().CloseScenes += GameObject.Find("Movies").GetComponent<Movie>().Play;
        GameObject.Find("Movies").GetComponent<Movie>().EventFinishMovie += () => { Application.LoadLevel(GameObject.Find("zone_05").GetComponent<Perexod>().scenesName); };
        GameObject.Find("zone_05").GetComponent<Perexod>().OnMouseDown();

        CoreGame.SaveProfile.SaveXML(name, WriteAndReadXML.Parametrs.ColliderOff, Application.loadedLevelName);
    }
}
