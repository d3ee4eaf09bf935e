using UnityEngine;

/// <summary>
/// Sets Ready to whether this KP has a hint that can still be given.
/// </summary>
public class HinkKP_Hog : HintKP
{
	public override void CheckZone()
	{
		bool find = false;
		try
		{
			// Counts a child of the linked KP that is active, ready and named in the GUIHog list.
			foreach(HintInScene h in GetComponent<KP_action>().KP.GetComponentsInChildren (typeof(HintInScene)))
			{
                if (h.State && h.Ready && Camera.main.GetComponent<GUIHog>().Contains(h.transform.name))
				{
					find = true;
				}
			}
		}
		catch
		{
			// If any exception is thrown above, this KP's own children with pickItemHog InPanel
			// are checked instead.
			foreach(HintInScene h in GetComponentsInChildren(typeof(HintInScene)))
			{
                if (h.State && h.Ready && h.GetComponent<pickItemHog>() != null && h.GetComponent<pickItemHog>().InPanel)
				{
					find = true;
				}
			}
		}
		
		Ready = find;
	}
}
