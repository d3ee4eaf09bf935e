/*
 * Animates a pop-up window of item names. Open grows it toward full scale while fading its
 * sprites, text mesh and two screen labels in; Close shrinks it to half scale while fading them
 * out. Both coroutines share the alpha i and the open flag, so starting either one stops the other
 * at its next frame. The labels follow the pos_names anchor every frame, and CloseWindowIcons
 * subscribers run once when Close finishes.
 */
using UnityEngine;
using System.Collections;

public class WindowIcons : MonoBehaviour
{
    float i;
    GUIText gt, gt_s;
    Vector3 oldPos;
    public bool open;
    /// <summary>
    /// Set to the last instance whose Start ran.
    /// </summary>
    public static WindowIcons WI;
    public delegate void Action();
    public event Action CloseWindowIcons;
    SpriteRenderer[] SR;
    GameObject pos,namesIcons, namesShadow;
    TextMesh textMesh;
    /// <summary>
    /// The ico sprite, which Close leaves at full alpha while the other sprites fade.
    /// </summary>
    SpriteRenderer Ico;
    float fontSize=15;
    void Start()
    {
        WI = this;
        textMesh = GetComponentInChildren<TextMesh>();
        textMesh.text = CoreGame.WRX.GetStringByID("Ok");
        SR = GetComponentsInChildren<SpriteRenderer>();
        pos = GameObject.Find("pos_names");
        namesIcons = GameObject.Find("names");
        namesShadow = GameObject.Find("names_shadow");
        gt = namesIcons.GetComponent<GUIText>();
        gt_s = namesShadow.GetComponent<GUIText>();
        Ico = transform.FindChild("ico").GetComponent<SpriteRenderer>();
    }

    public IEnumerator Open(string name, string namesIco)
    {
        WindowPickItem.moveItem = true;
        gt.text = namesIco;
        gt_s.text = namesIco;
        oldPos = Camera.main.WorldToScreenPoint(pos.transform.position);
        // fontSize - (fontSize - fontSize * scale) reduces to fontSize * scale.x, truncated: a
        // scale of 0.5 gives 7 and a scale of 1 gives 15.
        gt.fontSize = (int)(fontSize - (fontSize - fontSize * transform.localScale.x));
        gt_s.fontSize = gt.fontSize;
        // Dividing by the screen size turns pixel positions into the viewport coordinates that
        // GUIText positions use.
        namesIcons.transform.position = new Vector3(oldPos.x / Screen.width, oldPos.y / Screen.height, 0);
        gt_s.transform.position = new Vector3(oldPos.x / Screen.width, oldPos.y / Screen.height, -0.1f);
        i = 0;
        Vector3 curScale=transform.localScale;
        open = true;
        while (transform.localScale.x < 1f && transform.localScale.y < 1f && open)
        {
            // curScale is fixed when the coroutine starts, so dist and the speed 4 * dist stay
            // constant. From a scale of 0.5 the distance is about 0.71, so growing takes about a
            // quarter second.
            float dist = Vector3.Distance(curScale, new Vector3(1, 1, transform.localScale.z));
            // Snapping above 0.998 makes x reach exactly 1, which ends the loop.
            if (transform.localScale.x > 0.998)
                transform.localScale = new Vector3(1, 1, transform.localScale.z);
            else
                transform.localScale = Vector3.MoveTowards(transform.localScale, new Vector3(1, 1, transform.localScale.z), 4*dist*Time.deltaTime);
            if (i < 1f)
                i += 6*Time.deltaTime;
            gt.color = new Color(gt.color.r, gt.color.g, gt.color.b, i);
            gt_s.color = new Color(gt_s.color.r, gt_s.color.g, gt_s.color.b, i);
            textMesh.color = new Color(textMesh.color.r, textMesh.color.g, textMesh.color.b, i);
            foreach (SpriteRenderer sr in SR)            
                sr.color=new Color(sr.color.r,sr.color.g,sr.color.b,i);           
            oldPos = Camera.main.WorldToScreenPoint(pos.transform.position);
             gt.fontSize = (int)(fontSize - (fontSize - fontSize * transform.localScale.x));

             gt_s.fontSize = gt.fontSize;
            namesIcons.transform.position = new Vector3(oldPos.x / Screen.width, oldPos.y / Screen.height, 0);
            gt_s.transform.position = new Vector3(oldPos.x / Screen.width, oldPos.y / Screen.height, -0.1f);
            yield return null;
        }
        // The collider is enabled and moveItem cleared even when the loop ended because Close
        // reset open.
        GetComponentInChildren<Collider2D>().enabled = true;
        WindowPickItem.moveItem = false;
    }

    public IEnumerator Close(string name)
    {
        i = 1;
        // The collider is switched off first so the window takes no clicks while it closes.
        GetComponentInChildren<Collider2D>().enabled = false;

        Vector3 curScale = transform.localScale;
        open = false;
        while (transform.localScale.x > 0.5f && transform.localScale.y > 0.5f && !open)
        {
            float dist = Vector3.Distance(curScale, new Vector3(0.5f, 0.5f, transform.localScale.z));
            if (transform.localScale.x < 0.502)
                transform.localScale = new Vector3(0.5f, 0.5f, transform.localScale.z);
            else
                transform.localScale = Vector3.MoveTowards(transform.localScale, new Vector3(0.5f, 0.5f, transform.localScale.z), 4f * dist * Time.deltaTime);
            if (i > 0)
            {
                // Alpha falls by 4 per second and reaches 0 in about a quarter second; the scale
                // is then snapped to 0.5, so the loop ends even if shrinking lags behind.
                i -= 4 * Time.deltaTime;
                foreach (SpriteRenderer sr in SR)
                    if (sr != Ico)
                        sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, i);
            }
            gt.color = new Color(gt.color.r, gt.color.g, gt.color.b, i);
            gt_s.color = new Color(gt_s.color.r, gt_s.color.g, gt_s.color.b, i);
            textMesh.color = new Color(textMesh.color.r, textMesh.color.g, textMesh.color.b, i);
            if (i <= 0f)
                transform.localScale = new Vector3(0.5f, 0.5f, transform.localScale.z);
            oldPos = Camera.main.WorldToScreenPoint(pos.transform.position);
            gt.fontSize = (int)(fontSize - (fontSize - fontSize * transform.localScale.x));
            gt_s.fontSize = gt.fontSize;
            namesIcons.transform.position = new Vector3(oldPos.x / Screen.width, oldPos.y / Screen.height, 0);
            gt_s.transform.position = new Vector3(oldPos.x / Screen.width, oldPos.y / Screen.height, -0.1f);
            yield return null;
        }
        i = 0;
            gt.color = new Color(gt.color.r, gt.color.g, gt.color.b, 0);
            gt_s.color = new Color(gt_s.color.r, gt_s.color.g, gt_s.color.b, 0);
            textMesh.color = new Color(textMesh.color.r, textMesh.color.g, textMesh.color.b, 0);
            foreach (SpriteRenderer sr in SR)
                if (sr != Ico)
                    sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, 0);
        // Subscribers run once per close and are then dropped, so each must subscribe again for
        // the next close.
        if (CloseWindowIcons != null)
        {
            CloseWindowIcons();
            CloseWindowIcons = null;
        }
    }
}
