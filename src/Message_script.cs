/*
 * Shows one line of text across the top of the screen in a banner that fades in, stays for
 * TimeShow seconds and fades out. Setting _messageContent starts a message or, while one is
 * showing, starts the fade-out and queues the new text in Act so it appears once HideShow
 * finishes. Layout uses a 1366 by 768 virtual space scaled by a GUI matrix.
 */
using UnityEngine;
using System.Collections;
 
public class Message_script : MonoBehaviour {
    public Texture2D background;
    public Font fonts;

    private bool Hide;
    private Action Act;
    private GUIStyle back = new GUIStyle();
    public float TimeShow = 5;
    private float i;
    private int sizeWindowY;

    private Vector3 scale;
    private delegate void Action();
    private float sec;
    public string _setMes;

    #region Сообщения
    public string _messageContent {
        get {
            return _setMes;
        }
        set {
            // Only the empty string is ignored, and null passes this check. While a fade-out is
            // already running, new text is dropped.
            if (value != string.Empty) {
                if (!ShowMsg)
                {
                    ShowMessage(value);
                }
                else
                {
                    if (!Hide)
                    {
                        // HideShow sets Hide before its first yield, so later assignments during
                        // the same fade-out queue nothing more.
                        StartCoroutine("HideShow");
                        Act += () =>
                        {
                            ShowMessage(value);
                        };
                    }
                }
            }
        }
    }

    private bool ShowMsg;
    #endregion


    // Use this for initialization
    void Start() {
        scale.x = Screen.width / 1366f;
        scale.y = Screen.height / 768f;
        scale.z = 1;

        sizeWindowY = (int)(40f * scale.y);
        back.normal.background = background;
        back.alignment = TextAnchor.MiddleCenter;
        back.normal.textColor = new Color(1f, 0.95f, 0.6f, 1f);
        back.fontSize = 16;
        back.font = fonts;
    }

    // Update is called once per frame
    void Update()
    {
        if (ShowMsg)
        {

            i += Time.deltaTime;
            // HideShow zeroes i at once, so this starts it only once per display.
            if (i > TimeShow)
            {
                StartCoroutine("HideShow");
            }
        }

        scale.x = Screen.width / 1366f;
        // After the first frame both axes scale by width over 1366, e.g. 1920 pixels wide gives
        // 1.405.
        scale.y = Screen.width / 1366f;
    }
    void OnGUI()
    {
        if (ShowMsg)
        {
            Matrix4x4 saveMatrix = GUI.matrix;
            GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

            // Alpha follows sec while fading; above 0.9 it uses 1 minus CoreGame.alphaBack.
            if (sec < 0.9f)
                GUI.color = new Color(sec, sec, sec, sec);
            else
                GUI.color = new Color(1f, 1f, 1f, 1f - CoreGame.alphaBack);
            GUI.Label(new Rect(0, 0, 1366, 40), _setMes, back);
            GUI.matrix = saveMatrix;
        }
    }
    #region Управление
    private void ShowMessage(string msg)
    {
        _setMes = msg;
        StartCoroutine("StartShow");
    }
    private IEnumerator StartShow() {
        i = 0;
        ShowMsg = true;
        sec = 0;
        while (sec < 1 && Hide==false)
        {
            // sec rises by 4 per second, so a full fade takes about 0.25 s; a hide that has
            // started stops the fade-in.
            sec += Time.deltaTime * 4;
            yield return null;
        }
    }

    private IEnumerator HideShow()
    {
        i = 0;
        Hide = true;

        while (sec > 0)
        {
            sec -= Time.deltaTime * 4;
            yield return null;
        }
        i = 0;
        sec = 0;
        Hide = false;
        ShowMsg = false;
        _setMes = null;
        if (Act != null)
        {
            Act();
            Act = null;
        }
    }
    #endregion
}
