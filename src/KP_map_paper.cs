/*
 * After a left click, a paper piece plays its sound and fades out over several frames. When few
 * siblings remain, it turns on the next tutorial and the map hint, then destroys itself and saves
 * its name for the current level.
 */
using static CoreGame;
using UnityEngine;

public class KP_map_paper : MonoBehaviour
{
    public bool _onSet;
    public float i = 1;
    void Start () 
    {
	}
	
	void Update () 
    {
        if (_onSet)
            PaperOut();
	}

    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // отключаем обучающее сообщение
            if (transform.parent.childCount == 7)
            {
                // This runs only when the parent has exactly seven children; a missing Tutorial_4
                // throws, and the empty catch ignores it.
                try
                {
                    GameObject.Find("Tutorial_4").GetComponent<MainTutorial>().ShowTutorial = false; // отключаем инфу по поиск
                    GameObject.Find("Tutorial_4").SetActive(false);
                }
                catch { }
            }

            _onSet = true;
            gameObject.GetComponent<AudioSource>().Play();
        }
    }

    void PaperOut()
    {
        if (i > 0)
        {
            // Alpha falls 5 per second, so from 1 it passes 0.1 after about 0.18 seconds, which
            // triggers removal.
            i -= Time.deltaTime * 5f;

            gameObject.renderer.material.color = new Color(gameObject.renderer.material.color.r, gameObject.renderer.material.color.g, gameObject.renderer.material.color.b, i);
            
            if (i < 0.1f)
            {
                // childCount still includes this piece here, because Destroy takes effect only
                // after the current frame.
                if (transform.parent.childCount < 5)
                {
                    GameObject.Find("Tutorial_5").GetComponent<MainTutorial>().ShowTutorial = true;  // Подключаем инфу по сбору
                    GameObject.Find("scenes_00_map").GetComponent<HintInScene>().SetActive(true, true);
                }
                Destroy(gameObject);
                SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
            }
        }
    }
}
