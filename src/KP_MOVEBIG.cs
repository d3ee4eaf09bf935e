/*
 * Zooms a close-up panel, found by name, in and out with coroutines while fading every sprite
 * under it. It also switches that panel's clickable objects on or off by tag. KP_Open raises the
 * Blockirator lock, grows the panel toward scale 1 and fades alpha in. Only then does it enable
 * Blockirator_script and the tagged colliders. KP_Close disables them first, shrinks toward 0.5
 * with alpha toward 0, then releases the lock. The shared open flag lets a newer call halt the
 * other's loop, and currentTag must be set before opening.
 */
using System.Collections;
using static CoreGame;
using UnityEngine;

public class KP_MOVEBIG : MonoBehaviour
{
    public bool open;
    public float _z;
    public SpriteRenderer sr;
    /// <summary>
    /// Alpha shared by both coroutines, so a close that interrupts an open starts fading from the
    /// value the open had reached.
    /// </summary>
    public float i;
    public bool _KP;
    /// <summary>
    /// When set, the next EnableCollider call schedules _cur_KP for destruction one second later
    /// and clears the flag.
    /// </summary>
    public bool _terminateKP;
    public Collider2D pc;
    public GameObject _cur_KP;
    public float _KP_x;
    public float _KP_y;
    public string currentTag;

    void Start()
    {

    }

    ///////////////////////
    /// КП ОТКРЫВАЕТСЯ ///
    /////////////////////
    public IEnumerator KP_Open(string name)
    {
        CoreGame.LocingON("Blockirator");

        GameObject KP = GameObject.Find(name);

        Vector3 curScale = KP.transform.localScale;

        open = true;

        // The loop ends once either scale axis reaches 1, the panel no longer exists, or KP_Close
        // has cleared open.
        while (KP != null && KP.transform.localScale.x < 1 && KP.transform.localScale.y < 1 && open)
        {
            // dist is measured from the starting scale, so the step 2.2 × dist per second stays
            // fixed for this run: from 0.5 on x and y, dist ≈ 0.707 and growth is about 1.56 per
            // second.
            float dist = Vector3.Distance(curScale, new Vector3(1.0f, 1.0f, KP.transform.localScale.z));

            // Once x passes 0.998 the scale is set to exactly 1 on x and y, which ends the loop on
            // the next check.
            if (KP.transform.localScale.x > 0.998)
            {
                KP.transform.localScale = new Vector3(1.0f, 1.0f, KP.transform.localScale.z);
            }
            else
            {
                KP.transform.localScale = Vector3.MoveTowards(KP.transform.localScale, new Vector3(1.0f, 1.0f, KP.transform.localScale.z), 2.2f * dist * Time.deltaTime);
            }

            sr = KP.transform.GetComponent<SpriteRenderer>();

            if (i < 1.0f)
                i += 3.0f * Time.deltaTime;

            foreach (Transform tr in KP.transform.GetComponentsInChildren<Transform>())
            {
                if (tr.gameObject.GetComponent<SpriteRenderer>() != null)
                {
                    SpriteRenderer sr1 = tr.gameObject.GetComponent<SpriteRenderer>();
                    sr1.color = new Color(sr1.color.r, sr1.color.g, sr1.color.b, i);
                }
                sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, i);
            }

            yield return null;
        }
        // If KP_Close took over mid-animation, input is not re-enabled, so the closing state stays
        // in effect.
        if (!open)
            yield break;
        GameObject.Find("Blockirator").GetComponent<Blockirator_script>().enabled = true;

        EnableCollider(currentTag, true);
    }

    ///////////////////////
    /// КП ЗАКРЫВАЕТСЯ ///
    /////////////////////
    public IEnumerator KP_Close(string name)
    {
        GameObject.Find("Blockirator").GetComponent<Blockirator_script>().enabled = false;

        GameObject KP = GameObject.Find(name);

        Vector3 curScale = KP.transform.localScale;

        open = false;

        // Tagged objects are made unclickable before the shrink starts, and closing also clears
        // currentTag and the global open-panel state.
        EnableCollider(currentTag, false);

        while (KP != null && KP.transform.localScale.x > 0.5 && KP.transform.localScale.y > 0.5 && !open)
        {
            float dist = Vector3.Distance(curScale, new Vector3(0.5f, 0.5f, KP.transform.localScale.z));

            if (KP.transform.localScale.x < 0.502)
            {
                KP.transform.localScale = new Vector3(0.5f, 0.5f, KP.transform.localScale.z);
            }
            else
            {
                KP.transform.localScale = Vector3.MoveTowards(KP.transform.localScale, new Vector3(0.5f, 0.5f, KP.transform.localScale.z), 1.7f * dist * Time.deltaTime);
            }

            sr = KP.transform.GetComponent<SpriteRenderer>();

            // Alpha falls 2 per second; once it reaches 0 the scale is forced to 0.5, which ends
            // the loop even if the shrink has not finished.
            if (i > 0f)
                i -= 2f * Time.deltaTime;

            if (i <= 0f)
            {
                KP.transform.localScale = new Vector3(0.5f, 0.5f, KP.transform.localScale.z);
            }

            foreach (Transform tr in KP.transform.GetComponentsInChildren<Transform>())
            {
                if (tr.gameObject.GetComponent<SpriteRenderer>() != null)
                {
                    SpriteRenderer sr1 = tr.gameObject.GetComponent<SpriteRenderer>();
                    sr1.color = new Color(sr1.color.r, sr1.color.g, sr1.color.b, i);
                }
                sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, i);
            }

            yield return null;
        }
        CoreGame.LocingOff("Blockirator");
    }

    /// <summary>
    /// Toggles the Collider2D and the particle start-colour alpha of every object carrying curTag,
    /// then updates GlobalConstant; after a close, currentTag is null and must be set again before
    /// the next open.
    /// </summary>
    void EnableCollider(string curTag, bool state)
    {
        foreach (GameObject GO in GameObject.FindGameObjectsWithTag(curTag))
        {
            if (GO.gameObject.GetComponent<Collider2D>() != null)
            {
                Collider2D Col = GO.gameObject.GetComponent<Collider2D>();
                Col.enabled = state;
            }
            if (GO.gameObject.GetComponent<ParticleSystem>() != null)
            {
                ParticleSystem PS = GO.gameObject.GetComponent<ParticleSystem>();
                if (state)
                    PS.startColor = new Color(PS.startColor.r, PS.startColor.g, PS.startColor.b, 255f);
                else
                    PS.startColor = new Color(PS.startColor.r, PS.startColor.g, PS.startColor.b, 0f);
            }
        }

        if (state)
        {
            GlobalConstant._KPopened = state;
        }
        else
        {
            GlobalConstant._KPopened = state;
            GlobalConstant.currentOpenedKP = null;
            currentTag = null;
        }


        // Deferred destruction of _cur_KP happens at whichever open or close reaches this point
        // first while the flag is set.
        if (_terminateKP)
        {
            Destroy(_cur_KP, 1f);
            _terminateKP = false;
        }
    }
}
