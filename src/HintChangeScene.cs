using UnityEngine;

/// <summary>
/// Shows a hint that leads to another location. State follows whether that location is openActivate
/// on the global map, and a click opens or closes map access depending on whether other hints are
/// still pending.
/// </summary>
public class HintChangeScene : HintInScene
{
    public string locationScene;

	public string LocationScene
    {
        get { return locationScene; }
        // Setting the scene logs it and activates the hint only if the location exists and is
        // openActivate. Both calls pass true as the second SetActive argument.
        set
        {
            locationScene = value;

            Debug.Log(locationScene);

            if (GlobalMap.GM.GetLocations(locationScene) != null
                && GlobalMap.GM.GetLocations(locationScene).CurState == Location.StateLocation.openActivate)
            {
                SetActive(true, true);
            }
            else
            {
                SetActive(false, true);
            }
        }
    }

    public override void OnMouseDown()
    {
        // find stays true only when no other hint type is both active and ready.
        bool find = true;

        HintInScene[] action = FindObjectsOfType(typeof(HintInScene)) as HintInScene[];

		foreach(HintInScene h in action)
		{
			// The first pending hint of another type is logged and ends the scan, which keeps the
			// current location in the active state.
			if (h.State && h.Ready && h.GetType() != typeof(HintChangeScene))
			{
                Debug.Log(h.name + " " + h.State + " " + h.Ready);
				find = false;
				break;
			}
		}

		if (find)
		{
            // Открываем доступ к картой
            GlobalMap.GM.CurrentLocation.CurState = Location.StateLocation.curLocDiactiv;
        }
		else
		{
            // Закрываем доступ к картой
			GlobalMap.GM.CurrentLocation.CurState = Location.StateLocation.curLocActiv;
		}
    }

    public void CheckZone()
    {
		// A location that is missing from the map gives State false.
		if (GlobalMap.GM.GetLocations(locationScene) != null
			&& GlobalMap.GM.GetLocations(locationScene).CurState == Location.StateLocation.openActivate)
        {
            State = true;
        }
        else
        {
            State = false;
        }

        // Ready is set to true whatever the location's state.
        Ready = true;
    }
}
