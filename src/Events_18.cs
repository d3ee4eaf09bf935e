/*
 * Links the scene's quest steps to events: Start finds objects by name and hooks their pick,
 * dialog and info-screen events, and most handlers start a coroutine by string name, so each Z
 * method must keep the name its StartCoroutine string uses. Each coroutine waits a frame, changes
 * the scene and writes the matching save entry, at times for another scene. OnLevelWasLoaded runs
 * the hidden-door opening once through LoadScenes.Show, guarded by CheckHidden.
 */
using UnityEngine;
using System.Collections;

public class Events_18 : MonoBehaviour
{

    /// <summary>
    /// Becomes true when the hidden-door sequence runs, and is saved through SaveParam under the
    /// name CheckHidden.
    /// </summary>
    public bool checkHidden = false;

    public bool CheckHidden
    {
        get{return checkHidden;}
        set{checkHidden = value ;}
    }

    // Use this for initialization
    void Start()
    {
        // ключ от дива
        GameObject what = GameObject.Find("i18_stkey2");
        // A missing object just leaves its step unwired; every lookup below follows the same
        // check.
        if( what != null)
        what.GetComponent<PickItem>().eventPick += delegate() { StartCoroutine("Z1"); };

        // звонок
        what = GameObject.Find("zone_dialog_ruf");
        if (what != null)
        {
            // On pick, Dial1 goes to x 0; Z10 later sends it to x 14.
            what.GetComponent<EventPick>().pick += delegate()
            {
                GameObject.Find("Dial1").transform.position = new Vector3(0, 0, -4);
            };

            // Closing this dialog starts Z4, which clicks zone_IE in code; Z9 below listens to
            // that same InfoScreen.
            what.GetComponent<Dialog>().closeDialog += delegate() 
            {
                StartCoroutine("Z4");
            };


            // Starting this dialog already writes its results, including scene17 entries for
            // zone_HOG, its hog animation and hint; Z4 repeats those scene17 writes.
            what.GetComponent<Dialog>().startDialog += delegate() 
            {
                CoreGame.SaveProfile.SaveXML("zone_dialog_ruf1", Application.loadedLevelName);
                CoreGame.SaveProfile.SaveXML("polkovnik", "EnabledOff", Application.loadedLevelName);
                CoreGame.SaveProfile.SaveXML("zone_HOG" , "Collider", "scene17");
                CoreGame.SaveProfile.SaveAnimationState("hog", "hog_on", "scene17");
                CoreGame.SaveProfile.SaveHint("zone_HOG", true, true, 0, "scene17");
            };
        }

        //ключ от сейфа
        what = GameObject.Find("i18_strangekey3");
        if (what != null)
        what.GetComponent<PickItem>().eventPick += delegate()
        {
            StartCoroutine("Z5");
        };


        // плошадь
        what = GameObject.Find("i16_glazkul2");
        if (what != null)
            what.GetComponent<PickItem>().eventPick +=
            delegate()
            {
                StartCoroutine("Z6");
            };


        // меч
        what = GameObject.Find("i18_sword");
        if (what != null)
            what.GetComponent<PickItem>().eventPick += delegate()
            {
                StartCoroutine("Z7");
            };


        //лоза
        what = GameObject.Find("i18_loza");
        if (what != null)
            what.GetComponent<PickItem>().eventPick += delegate()
            {
                StartCoroutine("Z8");
            };

        // дневник ( анимация , диалог ключа )
        what = GameObject.Find("zone_IE");
        // Z9 opens zone_dialog_ruf1 by calling its OnMouseDown, so that dialog and its close
        // handler below follow the info screen.
        if (what != null)
            what.GetComponent<InfoScreen>().Action += delegate()
            {
                StartCoroutine("Z9");
            };

        // диалог винта
        what = GameObject.Find("zone_dialog_ruf1");
        if (what != null)
            what.GetComponent<Dialog>().closeDialog += delegate() 
            {
                StartCoroutine("Z10");
            };

        // ключ от антиквара
        what = GameObject.Find("i18_dragon");
        if (what != null)
            what.GetComponent<PickItem>().eventPick += delegate()
            {
                StartCoroutine("Z11");
            };
    }

    IEnumerator Z1()
    {
        // Waiting one frame lets the event that started the coroutine finish before objects are
        // hidden or saved; Z4 through Z11 do the same.
        yield return null;

        GameObject.Find("a6").SetActive(false);
        CoreGame.SaveProfile.SaveXML("a6", "EnabledOff", Application.loadedLevelName);
    }

    IEnumerator Z5()
    {
        yield return null;
        //стиралка
        GameObject.Find("zApply_semena").GetComponent<Collider2D>().enabled = true;
        CoreGame.SaveProfile.SaveXML("zApply_semena", "Collider", Application.loadedLevelName);
        
        GameObject.Find("divan_key").SetActive(false); //ключ
        CoreGame.SaveProfile.SaveXML("divan_key", "EnabledOff", Application.loadedLevelName);

    }

    IEnumerator Z6()
    {
        yield return null;

        CoreGame.SaveProfile.SaveXML("zone_HOG", "Collider", "scene14");
        CoreGame.SaveProfile.SaveAnimationState("hog", "hog_on", "scene14");


        GameObject.Find("kulon").SetActive(false); // кулон
        CoreGame.SaveProfile.SaveXML("kulon", "EnabledOff", Application.loadedLevelName);
    }
    
    
    
    IEnumerator Z7()
    {
        yield return null;
        GameObject.Find("divan_mech").SetActive(false); // механизм
        CoreGame.SaveProfile.SaveXML("divan_mech", "EnabledOff", Application.loadedLevelName);
    }

    IEnumerator Z8()
    {
        yield return null;
        GameObject.Find("gorshok").SetActive(false);
        GameObject.Find("gorhok").SetActive(false);
        CoreGame.SaveProfile.SaveXML("gorhok", "EnabledOff", Application.loadedLevelName);
    }

    IEnumerator Z9()
    {
        yield return null;
        GameObject.Find("zone_dialog_ruf1").GetComponent<Dialog>().OnMouseDown();
    }

    IEnumerator Z10()
    {
        yield return null;
        GameObject.Find("Dial1").transform.position = new Vector3(14 , 0 , -4);
        GameObject.Find("polkovnik").SetActive(false);
        CoreGame.SaveProfile.SaveXML("polkovnik", "EnabledOff", Application.loadedLevelName);
    }

    
    
    IEnumerator Z11()
    {
        yield return null;
        GameObject.Find("bymajnuy_zmey").SetActive(false);
        CoreGame.SaveProfile.SaveXML("bymajnuy_zmey", "EnabledOff", Application.loadedLevelName);

    }

    
    void OnLevelWasLoaded()
    {
        LoadScenes b = FindObjectOfType(typeof(LoadScenes)) as LoadScenes;
        b.Show += delegate()
        {
            // Runs only when zone_hiddendoor is gone from the scene and the sequence hasn't run
            // yet; Pistol_place records zone_hiddendoor before it reloads scene18.
            if (GameObject.Find("zone_hiddendoor") == null && !CheckHidden )
            {
                CheckHidden = true ;

                CoreGame.SaveProfile.SaveXML("zone_19", "Collider", Application.loadedLevelName);

                CoreGame.SaveProfile.SaveAnimationState("recovery", "recovery_door_open", Application.loadedLevelName);

                CoreGame.SaveProfile.SaveParam("Background", "Events_18", "CheckHidden", true, Application.loadedLevelName);


                GameObject.Find("zone_19").GetComponent<HintChangeScene>().SetActive(true, true);

                // FullBlock's collider stays on for the whole door animation and is turned off
                // again in Z3.
                GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
                AnimatorEdit.OnClicked += Z3;
                StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("recovery").transform, "momemto_open_dor"));

            }
        };


        //  дневник 
       if(GameObject.Find("Page22_trig") != null)
       {
           // Saved only while Page22_trig is still in the scene, along with an entry for the
           // trigger itself.
           BaseDiary.BD.SaveDiary("page22", "State_1");

           CoreGame.SaveProfile.SaveXML("Page22_trig", Application.loadedLevelName);

       }
    }

    /// <summary>
    /// Runs when the door animation reports through the static OnClicked; it removes itself so
    /// later animations in the scene don't call it again.
    /// </summary>
    void Z3()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;

        AnimatorEdit.OnClicked -= Z3;

        GameObject.Find("zone_19").GetComponent<Collider2D>().enabled = true;

    }

    /// <summary>
    /// Runs after the first dialog closes: clicks zone_IE in code, plays daet_svitik on telomover
    /// and repeats startDialog's scene17 writes.
    /// </summary>
    IEnumerator Z4()
    {
        yield return null;

        GameObject.Find("zone_IE").GetComponent<InfoScreen>().OnMouseDown();

       AnimatorEdit.StartAnimation(GameObject.Find("telomover").transform, "daet_svitik");

        CoreGame.SaveProfile.SaveXML("zone_HOG", "Collider", "scene17");
        CoreGame.SaveProfile.SaveAnimationState("hog", "hog_on", "scene17");


          CoreGame.SaveProfile.SaveHint("zone_HOG", true, true, 0, "scene17");
	}
}
