/*
 * Runs the intro scene. It records Intro as the profile's current scene and plays the Movies_Intro
 * movie, whose finish saves and loads scene. After TIME seconds of focused play it fades a
 * localized label in and out, unless the movie has finished by then.
 */
using UnityEngine;
using System.Collections;

public class Intro : MonoBehaviour
{
    public float TIME = 21.5f;
    public string ID;
    Rect position;
    string text;
    Vector3 scale;
    float alpha;
    bool show;  
    void Start()
    {  
        // Rect in 1366-wide layout units; OnGUI scales it to the screen.
        position = new Rect(533,300,300,150);
        text = CoreGame.WRX.GetStringByID(ID);
        CoreGame.SaveProfile.SaveCurrentScenes("Intro");
        StartCoroutine(IntroM());
        GetComponent<AudioSource>().volume = MenuOptions.MO.vol_2;
    }
    IEnumerator IntroM()
    {
        // Waits one frame before looking up the movie object.
        yield return null;
        GameObject intro = GameObject.Find("Movies_Intro");
        bool finish = false;
        if (intro != null)
        {
            Movie m_intro = intro.GetComponent<Movie>();
            m_intro.Play();
            m_intro.EventFinishMovie+=()=>
            {
                CoreGame.SaveProfile.SaveCurrentScenes("scene");
                Application.LoadLevel("scene");
                finish = true;
            };
            float t = 0;
            while (t < TIME)
            {
                // Time only counts while the game has focus, so losing focus pauses the countdown.
                if(CoreGame.FocusState)
                {
                    t += Time.deltaTime;
                }
                yield return null;
            }
            if (!finish)
            {
                alpha = 0f;
                show = true;
                // Fades in over about 1 s, holds 1 s, then fades out over about 1 s.
                while (alpha < 1f)
                {
                    alpha += Time.deltaTime;
                    yield return null;
                }
                yield return new WaitForSeconds(1f);
                while (alpha > 0f)
                {
                    alpha -= Time.deltaTime;
                    yield return null;
                }
                show = false;
            }
        }
        yield break;
    }
    void OnGUI()
    {
        if (show)
        {
            GUI.depth = 2;
            // Both axes use the width ratio, so the label keeps its proportions; at 1920 wide the
            // scale is about 1.406.
            scale.x = (Screen.width / 1366f);
            scale.y = (Screen.width / 1366f);
            scale.z = 1;
            GUI.color = new Color(1f, 1f, 1f, alpha);
            // The GUI matrix is saved and put back so later OnGUI drawing is not scaled.
            Matrix4x4 se = GUI.matrix;
            GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
            GUI.Label(position, text, CoreGame.gameStyle.Intro);
            GUI.matrix = se;
        }
    }
}
