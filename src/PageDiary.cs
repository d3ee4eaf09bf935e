/*
 * Represents one diary page with two optional states. Start fetches each state's text from
 * CoreGame.WRX by ID and turns each backslash-n pair into a real line break. SetState_1 and
 * SetState_2 then show or hide that state's sprites and the page's first text mesh.
 */
using UnityEngine;

public class PageDiary : MonoBehaviour
{
    public int numberPage;
    public string ID_1;
    public string ID_2;
    public System.Collections.Generic.List<GameObject> State_1;
    public System.Collections.Generic.List<GameObject> State_2;

    string Text_1 = string.Empty;
    string Text_2 = string.Empty;

    void Start()
    {
        if (ID_1 != string.Empty)
            Text_1 = CoreGame.WRX.GetStringByID(ID_1).Replace("\\n", "\n");
        if (ID_2 != string.Empty)
            Text_2 = CoreGame.WRX.GetStringByID(ID_2).Replace("\\n", "\n");
    }

    public void SetState_1(bool state)
    {
        foreach (GameObject go in State_1)
        {
            go.GetComponent<SpriteRenderer>().enabled = state;
        }

        GetComponentInChildren<MeshRenderer>().enabled = state;
        
        // When enabling, the text is appended after a blank line only if the mesh doesn't already
        // contain it, so repeated calls add it once; disabling leaves the text in place.
        if(Text_1 != string.Empty)
            if(!GetComponentInChildren<TextMesh>().text.Contains(Text_1))
                if(state)
                    GetComponentInChildren<TextMesh>().text += "\n\n" + Text_1;
    }

    public void SetState_2(bool state)
    {
        foreach (GameObject go in State_2)
        {
            go.GetComponent<SpriteRenderer>().enabled = state;
        }
        
        GetComponentInChildren<MeshRenderer>().enabled = state;

        if (Text_2 != string.Empty)
            if (!GetComponentInChildren<TextMesh>().text.Contains(Text_2))
                if (state)
                    GetComponentInChildren<TextMesh>().text += "\n\n" + Text_2;
    }
}
