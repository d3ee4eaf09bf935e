/*
 * Handles the click on the map hint. Unless a LoadGame object exists, it checks every HintInScene
 * and marks the current GlobalMap location curLocDiactiv only when no hint other than a
 * HintChangeScene is both State and Ready. ShowHint plays the same flying effect as
 * HintInScene.ShowHint toward this object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HintMap : MonoBehaviour
{
    public bool ready;
    private Vector3 mainPos;

    public bool Ready
    {
        get
        {
            return ready;
        }
        set
        {
            ready = value;
        }
    }
    public void OnMouseDown()
    {

        // While a LoadGame object exists, the click is ignored.
        if (FindObjectOfType<LoadGame>() == null)
        {
            bool chech = true;
            foreach (HintInScene h in FindObjectsOfType(typeof(HintInScene)))
            {
                if (h.State && h.Ready)
                {                    
                    // HintChangeScene hints do not block. The first other active hint is logged
                    // and ends the scan with chech false, so the location is left unchanged.
                    if (h.GetType() != typeof(HintChangeScene))
                    {
                        Debug.Log(h.name + " " + h.State + " " + h.Ready);
                        chech = false;
                        break;
                    }
                }
            }
            if (chech)
            {
                GlobalMap.GM.CurrentLocation.CurState = Location.StateLocation.curLocDiactiv;
            }
        }

    }
    /// <summary>
    /// The effect starts at hour's x and y, is destroyed when hint_move ends, and moves to this
    /// object in one second.
    /// </summary>
    public IEnumerator ShowHint(Transform hour)
    {
        Vector3 v = new Vector3(hour.position.x, hour.position.y, -9.5f);

        GameObject effect = (GameObject)Instantiate(Resources.Load("Prefab/mover_Inv"), v, Quaternion.identity);
        effect.GetComponent<AudioSource>().volume = MenuOptions.MO.vol_2;
        
        AnimationObject ao = effect.AddComponent<AnimationObject>();
        ao.FinishAnim += delegate()
        {
            Destroy(effect);
        };
        ao.PlayAnimation("hint_move");

        Vector3 to = new Vector3(transform.position.x, transform.position.y, hour.position.z);

        iTween.MoveTo(effect.gameObject, iTween.Hash(
            "x", to.x,
            "y", to.y,
            "time", 1f,
            "easetype", iTween.EaseType.linear
            ));
        yield return null;
    }
}
