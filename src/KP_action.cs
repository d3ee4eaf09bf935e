/*
 * Opens and closes a close-up panel (KP) from a clickable scene zone; blocking conditions show a
 * message instead of opening. A click that passes the checks records this zone as currKP, moves
 * the KPplane backdrop to the zone and starts KP_Open. KP_Open grows and fades the backdrop toward
 * screen centre, then places KP there. It also publishes KP in GlobalConstant, enables
 * Blockirator_script and swaps the camera culling mask. KP_Close animates the reverse and restores
 * the saved mask; KP_nowClose resets instantly. Four one-shot callbacks fire at set points and are
 * cleared after each use.
 */
using System;
using System.Collections;
using static CoreGame;
using UnityEngine;
using Object = UnityEngine.Object;

public class KP_action : MonoBehaviour
{
    protected bool open;
    public GameObject KP;
    protected GameObject PlaneKP;
    protected Vector3 oldPos;
    protected MeshRenderer mr;
    protected float i;
    protected Color color;
    protected GameObject curZone;
    /// <summary>
    /// Static, so one value is shared by all zones: the zone whose panel is opening or open,
    /// cleared at the end of KP_Close.
    /// </summary>
    public static KP_action currKP;

    public bool cond_1;
    public bool cond_2;
    public string _cond_1_descr;
    public string _cond_2_descr;
    public string _cond_1_2_descr;
	public string _id_1_descr;
	public string _id_2_descr;
	public string _id_1_2_descr;
    public bool _checkCond;

    /// <summary>
    /// Setting cond_1 to false while cond_2 is also false activates this zone's HintInScene,
    /// keeping its Ready value; writing the raw field skips this.
    /// </summary>
    public bool _cond_1
    {
        set
        {
            cond_1 = value;
            if(!value && !cond_2)
                transform.GetComponent<HintInScene>().SetActive(!value, transform.GetComponent<HintInScene>().Ready);
        }
        get
        {
            return cond_1;
        }
    }

    public bool _cond_2
    {
        set
        {
            cond_2 = value;
            if (!value && !cond_1)
                transform.GetComponent<HintInScene>().SetActive(!value, transform.GetComponent<HintInScene>().Ready);
        }
        get
        {
            return cond_2;
        }
    }

    // Delegate for events
    public delegate void Action();
    /// <summary>
    /// One-shot callbacks. eventBeforeKP runs right after the open starts and eventOpenKP when the
    /// open animation ends. eventCloseKP runs as KP_Close begins and eventFullClose when the close
    /// animation ends. Each is nulled after running, so handlers must be added again for the next
    /// cycle.
    /// </summary>
    public Action eventOpenKP;
    public Action eventBeforeKP;
    public Action eventCloseKP;
    public Action eventFullClose;

    // Hide Camera in KP-zone
    protected static LayerMask KP_close;

    protected virtual void Start()
    {
        _cond_1_descr = WRX.GetStringByID(_id_1_descr);
        _cond_2_descr = WRX.GetStringByID(_id_2_descr);
	    _cond_1_2_descr = WRX.GetStringByID(_id_1_2_descr);
    }

    protected void Update()
    {
        // Once both conditions are cleared, this zone's cursor switches to the pointer state, one
        // time per setting of _checkCond.
        if (!_cond_1 & !_cond_2 & _checkCond == true)
        {
            _checkCond = false;
            gameObject.GetComponent<CursorZone>().State = CursorChange.StateCursor.Pointer;
        }
    }

    public virtual void OnMouseDown()
    {
        // With both conditions set the combined message shows, unless this zone is already currKP,
        // in which case the cond_1 message shows instead.
        if (cond_1 == true & cond_2 == true & open == false & currKP != this)
        {
            Camera.main.GetComponent<Message_script>()._messageContent = _cond_1_2_descr;
        }
        else if (cond_1 == true & open == false)
        {
            Camera.main.GetComponent<Message_script>()._messageContent = _cond_1_descr;
        }
        else if (cond_2 == true & open == false)
        {
            Camera.main.GetComponent<Message_script>()._messageContent = _cond_2_descr;
        }
        else
        {
            currKP = this;
            PlaneKP = GameObject.Find("KPplane");

            // The panel is parked off-screen at x = -15 while the backdrop animates from this
            // zone's position, forced to z = -4.
            KP.transform.position = new Vector3(-15f, 0f, -4f);     
            oldPos = transform.position;
            oldPos = new Vector3(oldPos.x, oldPos.y, -4f);
            PlaneKP.transform.position = oldPos;

            StartCoroutine(KP_Open());

            if (eventBeforeKP != null)
            {
                eventBeforeKP();
                eventBeforeKP = null;
            }
        }
    }

    protected IEnumerator KP_Open()
    {
        // Clear Aniimation Object - AP
        foreach (AnimationObject obj in FindObjectsOfType<AnimationObject>())
        {
            if (obj != null && obj.Delete)
                Destroy(obj.gameObject);
        }

        // Open/close sound
        AudioSource src = GetComponent<AudioSource>();
        if (src == null)
            src = gameObject.AddComponent<AudioSource>();
        src.volume = MenuOptions.MO.vol_2;
        src.clip = Resources.Load<AudioClip>("yGameSND/kp_snd/kp_move_snd");
        src.Play();

        curZone = gameObject;

        CoreGame.LocingON("Blockirator");

        GameObject.Find("Blockirator").GetComponent<Blockirator_script>()._currentKP = KP;
        // The distance to the centre point (0, 0.5, -4) is fixed here, so moving at pos × 3 per
        // second brings the plane there in about a third of a second.
        float pos = Vector3.Distance(PlaneKP.transform.position, new Vector3(0, 0.5f, -4f));

        mr = PlaneKP.GetComponent<MeshRenderer>();
        mr.enabled = true;
        color = mr.renderer.material.color;

        i = 0;

        // Runs until the plane is at scale 0.7 and alpha is at 1. Both x/z scale (1.56 per second
        // from 0.18) and alpha (3 per second) need about a third of a second.
        while (PlaneKP.transform.localScale.x < 0.7f || i < 1.0f)
        {
            PlaneKP.transform.position = Vector3.MoveTowards(PlaneKP.transform.position, new Vector3(0, 0.5f, -4f), pos * Time.deltaTime * 3f);
            // Clamping to exactly 0.7 stops the last frame's step from overshooting.
            if (PlaneKP.transform.localScale.x + 0.52f * Time.deltaTime * 3f < 0.7f)
                PlaneKP.transform.localScale += new Vector3(0.52f * Time.deltaTime * 3f, 1f, 0.52f * Time.deltaTime * 3f);
            else
                PlaneKP.transform.localScale = new Vector3(0.7f, 1f, 0.7f);

            i += Time.deltaTime * 3f;
            mr.renderer.material.color = new Color(color.r, color.g, color.b, i); 

            yield return null;
        }

        GlobalConstant.current_KP_action = this;

        GlobalConstant.currentOpenedKP = KP;
        GlobalConstant._KPopened = true;
        KP.transform.position = new Vector3(0f, 0.5f, -4f);

        mr.enabled = false;

        GameObject.Find("Blockirator").GetComponent<Blockirator_script>().enabled = true;

        // Hide camera - 17.06.2013
        KP_close = Camera.main.cullingMask;
        // The mask is saved just before it is replaced so KP_Close and KP_nowClose can restore the
        // full scene view.
        Camera.main.cullingMask = KastilbKP_paric._LM._KP_open;

        // Event то, что попадёт после открытия, события??
        if (eventOpenKP != null)
        {
            eventOpenKP();
            eventOpenKP = null;
        }
    }

    /// <summary>
    /// Undoes an open at once, with no animation or callbacks. It clears the global panel state,
    /// restores the culling mask and hides the Blockirator. It also resets the backdrop to scale
    /// 0.18 and alpha 0, then parks g at (10, 10, 10). It relies on PlaneKP, mr and color set
    /// during an earlier open on this instance.
    /// </summary>
    public void KP_nowClose(GameObject g)
    {
        mr.enabled = false;
        open = false;
        GlobalConstant.currentOpenedKP = null;

        GlobalConstant.current_KP_action = null;
        
        GlobalConstant._KPopened = false;
        Camera.main.cullingMask = KP_close;
        GameObject.Find("Blockirator").GetComponent<Collider2D>().enabled = false;
        GameObject.Find("Blockirator").GetComponent<SpriteRenderer>().color = new Color(0f, 0f, 0f, 0f);
        PlaneKP.transform.localScale = new Vector3(0.18f, 1f, 0.18f);
        mr.renderer.material.color = new Color(color.r, color.g, color.b, 0f);
        g.transform.position = new Vector3(10f, 10f, 10f);
    }

    public IEnumerator KP_Close(GameObject g, bool DeleteZone)
    {
        // Event то, что попадёт перед закрытием, события??
        if (curZone.GetComponent<KP_action>().eventCloseKP != null)
        {
            curZone.GetComponent<KP_action>().eventCloseKP();
            curZone.GetComponent<KP_action>().eventCloseKP = null;
        }
        // Open/close sound
        AudioSource src = GetComponent<AudioSource>();
        if (src == null)
            src = gameObject.AddComponent<AudioSource>();
        src.volume = MenuOptions.MO.vol_2;
        src.clip = Resources.Load<AudioClip>("yGameSND/kp_snd/kp_move_snd");
        src.Play();

        // Clear Animation Object - AP
        foreach (AnimationObject obj in FindObjectsOfType<AnimationObject>())
        {
            if (obj != null && obj.Delete)
                Destroy(obj.gameObject);
        }

        GlobalConstant._KPopened = false;
        
        Camera.main.cullingMask = KP_close;

        GameObject.Find("Blockirator").GetComponent<Blockirator_script>()._currentKP = null;
        // Position and scale distances are taken once, so at speed × 2 per second each MoveTowards
        // covers its range in about half a second.
        float pos = Vector3.Distance(PlaneKP.transform.position, oldPos);
        float scale = Vector3.Distance(PlaneKP.transform.localScale, new Vector3(0.18f, 1f, 0.18f));

        g.transform.position = new Vector3(-15f, 0f, -4f);

        mr.enabled = true;
        i = 1f;

        // The shrink, eventFullClose and final reset run only while a panel is still recorded as
        // open; otherwise only currKP is cleared and the zone optionally destroyed.
        if (GlobalConstant.currentOpenedKP != null)
        {
            while (PlaneKP.transform.localScale.x > 0.18f)
            {
                PlaneKP.transform.position = Vector3.MoveTowards(PlaneKP.transform.position, oldPos, pos * Time.deltaTime * 2f);
                PlaneKP.transform.localScale = Vector3.MoveTowards(PlaneKP.transform.localScale, new Vector3(0.18f, 1f, 0.18f), scale * Time.deltaTime * 2f);
                if (i > 0)
                {
                    i -= 2f * Time.deltaTime;
                    mr.renderer.material.color = new Color(color.r, color.g, color.b, i);
                }

                yield return null;
            }
            mr.enabled = false;
            open = false;
            GlobalConstant.currentOpenedKP = null;

            GlobalConstant.current_KP_action = null;

            // Event действие после закрытия, события??
            if (curZone != null)
            {
                if (curZone.GetComponent<KP_action>().eventFullClose != null)
                {
                    curZone.GetComponent<KP_action>().eventFullClose();
                    curZone.GetComponent<KP_action>().eventFullClose = null;
                }
            }

            GameObject.Find("Blockirator").GetComponent<Collider2D>().enabled = false;
            g.transform.position = new Vector3(10f, 10f, 10f);
        }

        currKP = null;

        // With DeleteZone, this zone object is destroyed after the close, so it cannot be opened
        // again.
        if (DeleteZone)
            Destroy(curZone);
	}
}
