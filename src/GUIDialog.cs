/*
 * Shows a two-speaker IMGUI dialogue built from messages supplied by DialogSystem. Open stores the
 * dialogue name, layout, gift and TypeMove, and setting ShowWindow loads message 1. OnGUI shows
 * the current message as a button on the first or second speaker's side, and each click advances
 * through wrapped pages and then to the next message number. When no message exists for a number,
 * the gift is handed over according to TypeMove, and Close saves progress, hides the window and
 * moves the dialogue's scene object away.
 */
using UnityEngine;

public class GUIDialog
{
    Rect posFirstDialogMsg;
    Rect posSecondDialogMsg;
    Rect posFirstDialogBtn;
    Rect posSecondDialogBtn;

    string name;
    int curNumberMsg;

    DialogSystem.DialogMessage CurrentDialog;

    /// <summary>
    /// Setting the number fetches that message. A null result ends the dialogue; otherwise long
    /// text is split into pages and the speaker's animation is started.
    /// </summary>
    private int CurNumberMsg
    {
        get { return curNumberMsg; }
        set
        {
            curNumberMsg = value;
            CurrentDialog = DialogSystem.GetDialogMsg(value);

            if (CurrentDialog == null)
            {
                // With an empty TypeMove the gift is offered through the pick-item window; with
                // "loop" one is saved to the inventory and PickLoop is opened.
                if (gift != null && TypeMove == string.Empty)
                    CoreGame.WPI.Open(gift, gift_Uncollect, gift_Collect, CurruntAllGifts);

                if (!string.IsNullOrEmpty(gift) && TypeMove == "loop")
                {
                    CoreGame.SaveProfile.SaveInventory(gift, 1, 1);
                    PickLoop.Open();
                }

                Close();
            }
            else
            {
                // Greedy word wrap into pages of at most countSymbols characters, each page
                // starting with a space. Example with the limit of 30 and three 12-letter words:
                // page one grows to 13 and then 26 characters; the third word would make 39, so it
                // starts page two.
                if (CurrentDialog.text.Length > countSymbols)
                {
                    string composit = string.Empty;
                    compositList.Clear();
                    string[] words = CurrentDialog.text.Split(new char[] {' '});
                    for (int i = 0; i < words.Length; i++)
                    {
                        if (composit.Length == 0 || composit.Length + words[i].Length + 1 <= countSymbols)
                            composit = composit + " " + words[i];
                        else
                        {
                            // Reprocesses the same word on a fresh page; a single word over the
                            // limit gets a page of its own.
                            i--;
                            compositList.Add(composit);
                            composit = string.Empty;
                        }

                        if (i == words.Length - 1)
                            compositList.Add(composit);
                    }
                    compositeMsg = true;
                    currCompositMsg = 0;
                }
                // "0" means no animation; otherwise the child named after the speaker, under the
                // dialogue object, plays that state.
                if (CurrentDialog.numberAnimation != "0")
                {
                    Animator anim = GameObject.Find(name).transform.FindChild(CurrentDialog.whoSay).GetComponent<Animator>();
                    anim.Play(CurrentDialog.numberAnimation);
                }
            }
        }
    }

    bool showWindow;
    public bool ShowWindow
    {
        get { return showWindow; }
        set
        {
            showWindow = value;
            if (value)
                this.CurNumberMsg = 1;
        }
    }

    bool compositeMsg;
    int currCompositMsg;
    System.Collections.Generic.List<string> compositList = new System.Collections.Generic.List<string>();
    /// <summary>
    /// Page length limit for the word wrap, in characters.
    /// </summary>
    int countSymbols = 30;
    string gift;
    string gift_Uncollect;
    string gift_Collect;
    string gift_Count;
    public int CurruntAllGifts = 1;
    string TypeMove;

    void Start()
    {

    }

    public void OnGUI()
    {
        string message = string.Empty;

        if (ShowWindow)
        {
            if (compositeMsg)
            {
                if (currCompositMsg < compositList.Count)
                {
                    message = compositList[currCompositMsg];
                }
                else
                {
                    compositeMsg = false;
                    currCompositMsg = 0;
                    // When the last page has been clicked past, move on to the next message, which
                    // shows from the next frame on (after the last one the dialogue is closed).
                    this.CurNumberMsg++;
                    return;
                }
            }
            else
                message = CurrentDialog.text;

            // Any speaker other than "First" is drawn on the second side.
            if (CurrentDialog.whoSay == "First")
            {
                if(compositeMsg)
                {
                    if (GUI.Button(posFirstDialogMsg, message))
                        currCompositMsg++;
                    // An empty button beside the message is drawn on every page except the last.
                    if (currCompositMsg != compositList.Count - 1)
                        GUI.Button(posFirstDialogBtn, string.Empty);
                }
                else
                    if (GUI.Button(posFirstDialogMsg, message))
                        this.CurNumberMsg++;  
            }
            else
            {
                if (compositeMsg)
                {
                    if (GUI.Button(posSecondDialogMsg, message))
                        currCompositMsg++;
                    if (currCompositMsg != compositList.Count - 1)
                        GUI.Button(posSecondDialogBtn, string.Empty);
                }
                else
                    if (GUI.Button(posSecondDialogMsg, message))
                        this.CurNumberMsg++;
            }
        }
    }

    void CalculationCoolrdinat()
    {
        // Example for a 1920x1080 screen: the first message sits at x 760 and the second at 1060,
        // both at y 490 until Open replaces their heights. The buttons keep y 490, and the first
        // button sits just left of its message at x 730.
        int width = Screen.width / 2;
        int height = Screen.height / 2;
        posFirstDialogMsg = new Rect(width - 200, height - 50, 200, 30);
        posSecondDialogMsg = new Rect(width + 100, height - 50, 200, 30);
        posFirstDialogBtn = new Rect(width - 230, height - 50, 30, 30);
        posSecondDialogBtn = new Rect(width + 330, height - 50, 30, 30);
    }

    public void Open(string nameDialog, int h1, int h2, string Gift, string line)
    {
        name = nameDialog;
        // ShowWindow loads message 1 before the layout below is computed; OnGUI reads the layout
        // from its next call on.
        this.ShowWindow = true;
        CalculationCoolrdinat();
        posFirstDialogMsg.y = h1;
        posSecondDialogMsg.y = h2;

        // An empty Gift leaves the dialogue without one (Close clears the last gift).
        if (Gift != string.Empty)
            gift = Gift;
        TypeMove = line;
    }

    public void Open(string nameDialog, int h1, int h2, string Gift, string GiftUn, string GiftColl, int Count, string line)
    {
        name = nameDialog;
        this.ShowWindow = true;
        CalculationCoolrdinat();
        posFirstDialogMsg.y = h1;
        posSecondDialogMsg.y = h2;

        // An empty Gift leaves all four gift fields as they were.
        if (Gift != string.Empty)
        {
            gift = Gift;
            gift_Uncollect = GiftUn;
            gift_Collect = GiftColl;
            CurruntAllGifts = Count;
        }
        TypeMove = line;
    }

    public void Close()
    {
        // Without a gift, "Blockirator" is passed to CoreGame.LocingOff; the gift is then cleared
        // so it is not handed over again.
        if (string.IsNullOrEmpty(gift))
            CoreGame.LocingOff("Blockirator");
        gift = null;
        // Progress is saved under the dialogue name and the current scene before the message list
        // is cleared.
        CoreGame.SaveProfile.SaveXML(name, Application.loadedLevelName);
        this.ShowWindow = false;
        DialogSystem.DialogList.Clear();
        GameObject.Find(name).transform.position = new Vector3(0, 0, 100);
    }
}
