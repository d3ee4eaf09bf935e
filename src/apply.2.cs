using UnityEngine;

/// <summary>
/// Base for pickable scene objects that share an ordered pick sequence among their siblings.
/// </summary>
public class apply : MonoBehaviour
{
	public bool state;
	public int IndexUse;

	public bool State
	{
		get { return state; }
		set { state = value; }
	}

	/// <summary>
	/// IndexUse 0 means no ordering; otherwise any unpicked ordered sibling with a smaller
	/// IndexUse blocks this one. With siblings at 1, 2 and 3, index 3 opens only after 1 and 2 are
	/// picked.
	/// </summary>
	public bool CheckIndexUse()
	{
		if (CheckKP())
		{
			if (IndexUse == 0)
			{
				return true;
			}
			foreach (apply item in transform.parent.GetComponentsInChildren<apply>())
			{
				// Siblings at IndexUse 0 are out of the order and block nothing.
				if (item != this && !item.State && item.IndexUse != 0 && item.IndexUse < IndexUse)
				{
					return false;
				}
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// With no close-up open and the object not inside one, picking is allowed; with a close-up
	/// open, only objects under the current close-up qualify.
	/// </summary>
	private bool CheckKP()
	{
		if (GlobalConstant._KPopened == false && GetComponent<HintInScene>().KP == false)
		{
			return true;
		}
		else if (KP_action.currKP != null)
		{
			foreach (apply HOG in KP_action.currKP.KP.GetComponentsInChildren<apply>())
			{
				if (HOG == this)
				{
					return true;
				}
			}
			return false;
		}
		else
		{
			return false;
		}
	}
}
