/*
 * Slides the inventory panel sprite up while the mouse is over the inventory strip at the bottom
 * of the screen and down when it leaves, but only when the panel is unlocked. Setting StatePanel
 * starts MoveUp or MoveDown only on a real change. MoveDown waits 1.7 seconds before sliding and
 * gives up if MoveUp starts meanwhile. The static gp holds the last started instance; other code
 * uses it to lock, hide and show the panel and to add one-shot Up and Down handlers. Those
 * handlers fire when a move ends and are then cleared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GUI_Panel : MonoBehaviour
{
    public Vector3 topPosition;
    public Vector3 downPosition;
    /// <summary>
    /// Set by MoveUp; a running MoveDown exits its wait or slide when it sees it.
    /// </summary>
    public bool up;
    /// <summary>
    /// Set by MoveDown so that a running MoveUp loop stops early.
    /// </summary>
    bool down;
    public enum State { down, up }
    /// <summary>
    /// Starts as up, so the first frame with the mouse outside the strip starts MoveDown.
    /// </summary>
    private State statePanel = State.up;
    public State StatePanel
    {
        get { return statePanel; }
        set
        {
            if (value != statePanel)
            {
                statePanel = value;
                if (value == State.up)
                {
                    StartCoroutine("MoveUp");
                }
                if (value == State.down)
                {
                    StartCoroutine("MoveDown");
                }
            }
        }
    }
    /// <summary>
    /// Defaults to locked; while locked, Update does nothing and both coroutines exit at once.
    /// </summary>
    bool _lock = true;
    public Sprite _Lock;
    public Sprite _Unlock;
    public static GUI_Panel gp;
    /// <summary>
    /// State reached by movement, which LockPanel reads. MoveUp sets it when its slide ends,
    /// MoveDown once its wait passes, and HidePanel and ShowPanel force it to down when unlocked.
    /// </summary>
    public State SP;
    public bool Enabled;
    /// <summary>
    /// True while MoveUp runs; it stops Update from choosing a new state and aborts a MoveDown
    /// slide.
    /// </summary>
    public bool actions;

    /// <summary>
    /// The setter also swaps the panel sprite between _Lock and _Unlock.
    /// </summary>
    public bool Lock
    {
        get { return _lock; }
        set
        {
            _lock = value;
            SetLock(_lock);
        }
    }
    void Start()
    {
        gp = this;
        Enabled = true;
        // Scale factors against a 1366x768 layout; at 1920x1080 both are about 1.406, so the strip
        // rect starts near (436, 875).
        float W = Screen.width / 1366f;
        float H = Screen.height / 768f;
        posInventory = new Rect(310 * W, 622 * H, 720 * W, 146 * H);
        // Both targets are offsets from the starting position, so Start must run while the panel
        // sits at its base height.
        topPosition = new Vector3(transform.position.x, transform.position.y + 3f, transform.position.z);
        downPosition = new Vector3(transform.position.x, transform.position.y + 2.3f, transform.position.z);
    }
    public void ChangeResolution()
    {
        float W = Screen.width / 1366f;
        float H = Screen.height / 768f;
        posInventory = new Rect(310 * W, 622 * H, 720 * W, 146 * H);
    }
    public void SetLock(bool state)
    {
        if (state)
        {
            GetComponent<SpriteRenderer>().sprite = _Lock;
        }
        else
        {
            GetComponent<SpriteRenderer>().sprite = _Unlock;
        }
    }
    Rect posInventory;
    void Update()
    {
        // Recomputed every frame so a resolution change takes effect at once.
        ChangeResolution();
        if (!Lock)
        {
            if (Application.loadedLevelName != "MainMenu")
                if (CoreGame.player.currSlot == string.Empty && !actions && Enabled)
                {
                    // Mouse y is flipped because Input.mousePosition counts from the bottom while
                    // the rect uses top-left GUI coordinates.
                    Vector2 MP = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
                    if (posInventory.Contains(MP))
                    {
                        StatePanel = State.up;
                    }
                    else
                    {
                        StatePanel = State.down;
                    }
                }
            // MoveUp moves in steps of deltaTime*2 and can overshoot, so the position is clamped
            // back to topPosition.
            if (transform.position.y > topPosition.y)
            {
                transform.position = topPosition;
            }
        }
    }
    public event WindowPickItem.CloseMove Up;
    public event WindowPickItem.CloseMove Down;
    public IEnumerator MoveUp()
    {
        if (!Lock)
        {
            up = true;
            down = false;
            actions = true;
            float currY = transform.position.y;
            // Rises at 2 units per second; the 0.7 gap from downPosition takes about 0.35 s. The
            // loop stops at the top or when MoveDown sets down.
            while ((currY <= topPosition.y) && (!down))
            {
                transform.position = new Vector3(transform.position.x, transform.position.y + Time.deltaTime * 2f, transform.position.z);
                currY = transform.position.y;
                yield return null;
            }
            // Up fires even when the rise was cut short by down, then is cleared so each handler
            // runs once.
            if (Up != null)
            {
                Up.Invoke();
                Up = null;
            }
            actions = false;
            SP = State.up;
        }
    }
    public IEnumerator MoveDown()
    {
        if (!Lock)
        {
            down = true;
            up = false;
            float time = 0;
            // Waits 1.7 s before sliding; a MoveUp in that time ends this coroutine without firing
            // Down.
            while (time < 1.7f)
            {
                time += Time.deltaTime;
                if (up)
                {
                    yield break;
                }
                yield return null;
            }
            // Checked again because the lock may have changed during the wait.
            if (!Lock)
            {
                SP = State.down;
                float currY = transform.position.y;
                while ((currY >= downPosition.y) && (!up))
                {
                    // Gives up if a MoveUp started during the slide.
                    if (actions)
                    {
                        yield break;
                    }
                    transform.position = new Vector3(transform.position.x, transform.position.y - Time.deltaTime * 2f, transform.position.z);
                    currY = transform.position.y;
                    yield return null;
                }
                if (Down != null)
                {
                    Down.Invoke();
                    Down = null;
                }
            }
        }
    }
    public void HidePanel()
    {
        // Parks the GUI_Panel object far away at (33, -33, 33), turns off hover tracking and moves
        // inventory_text_game to gp's top position; it acts on gp, not on this instance.
        GameObject go = GameObject.Find("GUI_Panel");
        if (go != null)
        {
            go.transform.position = new Vector3(33, -33, 33);
        }
        if (!Lock)
            gp.SP = State.down;
        gp.Enabled = false;
        GameObject go2 = GameObject.Find("inventory_text_game");
        if (go2 != null)
        {
            go2.transform.position = gp.topPosition;
        }
    }
    public void ShowPanel()
    {
        // The reverse of HidePanel: the panel goes back to downPosition when unlocked or
        // topPosition when locked, and the text object is parked away.
        GameObject go = GameObject.Find("GUI_Panel");
        if (go != null)
        {
            if (!Lock)
            {
                go.transform.position = gp.downPosition;
            }
            else
            {
                go.transform.position = gp.topPosition;
            }
        }
        if (!Lock)
            gp.SP = State.down;
        gp.Enabled = true;
        GameObject go2 = GameObject.Find("inventory_text_game");
        if (go2 != null)
        {
            go2.transform.position = new Vector3(33, 33, 33);
        }
    }
}
