/*
 * Opens a zone scene on click. It sets up a fresh GUIHog on the main camera with the first or
 * second gift and hint set, chosen by Type_HOG, and swaps the FindHint components on GUI_hourglass
 * for FindHint_HOG. It then plays a zoom-and-fade transition and loads the scene named by
 * _levelNumber. Type_HOG is set from outside, for example by MainApply's First and Second
 * parameters, and Open is a one-shot callback run before setup.
 */
using UnityEngine;
using System.Collections;
 
 
 public class Open_HOG : MonoBehaviour {
    public string _levelNumber;
    public bool _isHOG; 
        public Texture Gift_1;
    public Texture Gift_1_uncollect;
    public Texture Gift_1_collect;
    public int Gift_1_count;
    public bool Hint_1_State = true;
    public bool Hint_1_Ready = true;
   
    public Texture Gift_2;
    public Texture Gift_2_uncollect;
    public Texture Gift_2_collect;
    public int Gift_2_count;
    public bool Hint_2_State = true;
    public bool Hint_2_Ready = true;
    #region Hint
    public string Hint_1_nameObeject;
    public string Hint_1_Scena;
    public int index_Hint_1;
    public string Hint_2_nameObeject;
    public string Hint_2_Scena;
    public int index_Hint_2;
    #endregion
    public string Type_HOG;
    public WindowPickItem.CloseMove Open;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    private void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (_isHOG)
            {
                // DestroyImmediate removes it at once rather than at frame end, so the
                // GetComponent<GUIHog> calls below reach the newly added component.
                DestroyImmediate(Camera.main.GetComponent<GUIHog>());
            }
            if (Open != null)
            {
                Open();
                Open = null;
            }
            CursorChange.Cursor.SC = CursorChange.StateCursor.Default;
             
            // Adds the component by its type name; the settings below are written to it through
            // repeated GetComponent calls.
            Camera.main.gameObject.AddComponent("GUIHog");
            GameObject obj = GameObject.Find("GUI_hourglass");
            foreach(FindHint fh in obj.GetComponents<FindHint>()) {
                Destroy(fh);
            }
            obj.gameObject.AddComponent<FindHint_HOG>();
            Camera.main.GetComponent<GUIHog>().HOG_name = _levelNumber;
            Camera.main.GetComponent<GUIHog>().Scenes_name = Application.loadedLevelName.ToString();
            // Any value other than "First", including an empty one, selects the second set.
            if (Type_HOG == "First")
            {
                Camera.main.GetComponent<GUIHog>().Gift = Gift_1.name;
                Camera.main.GetComponent<GUIHog>().Gift_count = Gift_1_count;
                Camera.main.GetComponent<GUIHog>().nameHintObject = Hint_1_nameObeject;
                Camera.main.GetComponent<GUIHog>().HintReady = Hint_1_Ready;
                Camera.main.GetComponent<GUIHog>().HintState = Hint_1_State;
                Camera.main.GetComponent<GUIHog>().HintScenes = Hint_1_Scena;
                Camera.main.GetComponent<GUIHog>().indexHint = index_Hint_1;
                // The collected and uncollected texture names are copied only when the collect
                // texture is set, and the uncollected texture must then be set too, or reading its
                // name throws.
                if (Gift_1_collect != null)
                {
                    Camera.main.GetComponent<GUIHog>().Gift_Collect = Gift_1_collect.name;
                    Camera.main.GetComponent<GUIHog>().Gift_uncollect = Gift_1_uncollect.name;
                }
            }
            else
            {
                Camera.main.GetComponent<GUIHog>().Gift = Gift_2.name;
                Camera.main.GetComponent<GUIHog>().Gift_count = Gift_2_count;
                Camera.main.GetComponent<GUIHog>().nameHintObject = Hint_2_nameObeject;
                Camera.main.GetComponent<GUIHog>().HintReady = Hint_2_Ready;
                Camera.main.GetComponent<GUIHog>().HintState = Hint_2_State;
                Camera.main.GetComponent<GUIHog>().HintScenes = Hint_2_Scena;
                Camera.main.GetComponent<GUIHog>().indexHint = index_Hint_2;
                if (Gift_2_collect != null)
                {
                    Camera.main.GetComponent<GUIHog>().Gift_Collect = Gift_2_collect.name;
                    Camera.main.GetComponent<GUIHog>().Gift_uncollect = Gift_2_uncollect.name;
                }

            }
            Camera.main.GetComponent<GUIHog>().Type_HOG = Type_HOG;
            Camera.main.GetComponent<GUIHog>().zone_name = transform.name;

            // The coroutine runs on this component, so it stops if this object is disabled or
            // destroyed before the load.
            StartCoroutine(MoveCamera(_levelNumber));
        }
    }
    private IEnumerator MoveCamera(string scenesName)
    {
        
        Vector3 mainPos = Camera.main.transform.position;
        // The background moves toward the zone's position mirrored through the origin, e.g. a zone
        // at (3, -1) gives (-3, 1).
        Vector3 To = new Vector3(-transform.position.x, -transform.position.y, 0);
        GameObject back = GameObject.Find("Background");
        SpriteRenderer sr = GameObject.Find("FullBlock").GetComponent<SpriteRenderer>();

        float ort = Camera.main.orthographicSize;
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        float i = 0f;
        while (i < 1)
        {
            // i grows by 2 per second, so the transition lasts about 0.5 s; by its end the
            // background is scaled by about 1.33 and the FullBlock colour reaches full white and
            // opacity.
            i += Time.deltaTime * 2f;
            back.transform.localScale = new Vector3(1f + i / 3f, 1f + i / 3f, 1f);
            sr.color = new Color(i, i, i, i);

            // Zones within 2 units of the origin on both axes only zoom, without moving the
            // background.
            if (Mathf.Abs(To.x) > 2 || Mathf.Abs(To.y) > 2)
            {
                // Movement is capped at 4 units per second, so over the 0.5 s the background moves
                // about 2 units at most.
                back.transform.position = Vector3.MoveTowards(back.transform.position, To, 4.0f * Time.deltaTime);
            }
            yield return null;
        }
        GUI_Panel.gp.HidePanel();
        Application.LoadLevel(scenesName);
        CursorChange.Cursor.SC = CursorChange.StateCursor.Default;
        // Restores the camera size and position captured before the transition.
        Camera.main.orthographicSize = ort;
        Camera.main.transform.position = mainPos;

    }

}
