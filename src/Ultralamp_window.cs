/*
 * Applying the lamp to the window disables the apply zone, saves the zClick_code11 collider and
 * the okno text state, and records _code2 for scene10. If the saved yama node has _code1, _code2
 * and _hammer, scene10 becomes openActivate. Z1 runs after lamp_light_fiolet; it disables
 * FullBlock, enables zClick_code11, saves diary page16 and removes okno's LastPick.
 */
using UnityEngine;
using System.Xml;

public class Ultralamp_window : Apply
{
    #region Reaction
    private void F1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("zApply_ultralamp_window").GetComponent<Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML("zApply_ultralamp_window", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("zClick_code11", "Collider", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveAnimationState("okno", "state_text", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveParam("yama", "Enter12_check", "_code2", true, "scene10");

        if (LoadParam())
        {
            GlobalMap.GM.GetLocations("scene10").CurState = Location.StateLocation.openActivate;

            Debug.Log("OPEN");
        }

		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("okno").transform, "lamp_light_fiolet"));

        // When vol_2 is below 0.1, for example 0.05, okno's AudioSource is set not to play on
        // awake.
        if (MenuOptions.MO.vol_2 < 0.1f)
            GameObject.Find("okno").GetComponent<AudioSource>().playOnAwake = false;
    }
    #endregion

    #region Behavior
    protected override void Start()
    {
        base.Start();
        FirstApply += F1;
    }

    void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        GameObject.Find("zClick_code11").GetComponent<Collider2D>().enabled = true;
        BaseDiary.BD.SaveDiary("page16", "State_1");

        AnimatorEdit.OnClicked -= Z1;
        Destroy(GameObject.Find("okno").GetComponent<LastPick>());
    }

    #endregion

    #region Additinal
    bool LoadParam()
    {
        // If any node on the path head/scenaParam_scene10/yama is missing, SelectSingleNode
        // returns null and the next call throws. The empty catch swallows that, so localRoot stays
        // null and the method returns false.
        XmlNode localRoot = null;
        try
        {
            localRoot = CoreGame.SaveProfile.reader.SelectSingleNode("head").SelectSingleNode("scenaParam_scene10").SelectSingleNode("yama");
        }
        catch { }

        // All three attributes must be present. For example, _code1 and _code2 without _hammer
        // still give false.
        if (localRoot != null)
            if (localRoot.Attributes.GetNamedItem("_code1") != null)
                if (localRoot.Attributes.GetNamedItem("_code2") != null)
                    if (localRoot.Attributes.GetNamedItem("_hammer") != null)
                        return true;
        return false;
    }
    #endregion
}
