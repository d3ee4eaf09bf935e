/*
 * Chooses and shows one hint for a hidden-object scene, or shows the expert-mode message instead.
 * Candidates are checked in priority order: scene hints in three kinds, then ActionHog objects,
 * then the KP close button or a HintKP. Only the first hint found is shown, and it then starts
 * hint recovery.
 */
using UnityEngine;

public class FindHint_HOG : FindHint
{
	private void OnMouseDown()
    {
		// In Expert mode the hint is replaced by the ask text loaded in the base Start.
		if (GlobalConstant.mode != GlobalConstant.Mode.Expert)
		{
			Find();
		}
		else
		{
            Camera.main.GetComponent<Message_script>()._messageContent = ask;
		}
    }

	protected override void Find()
	{
		// Hints are searched only while the hand is empty.
		if (CoreGame.player.itemInHand == string.Empty)
		{
			bool find = false;
			
			HintInScene[] action = FindObjectsOfType(typeof(HintInScene)) as HintInScene[];
			
			foreach (HintInScene h in action)
			{
                // First kind: a hint whose pickItemHog reports ColorInPanel. Like the second kind,
                // it puts the character to sleep and calls Recovery with no argument.
                if (h.Ready && h.State && h.GetComponent<pickItemHog>() != null && h.GetComponent<pickItemHog>().ColorInPanel())
				{
					StartCoroutine(h.ShowHint(transform));
					
					Sleep();
					GetComponent<RecoveryHint>().Recovery();
					
					find = true;
					
					break;
				}
				else if (h.Ready && h.State && h.GetComponent<apply>() != null && h.GetComponent<apply>().CheckIndexUse() && h.GetComponentInParent<pickItemHog>().CheckHint() )
				{
                    Debug.Log (h.gameObject.name + " " + h.GetComponent<apply>().CheckIndexUse());

					StartCoroutine(h.ShowHint(transform));

					Sleep();
					GetComponent<RecoveryHint>().Recovery();

                    find = true;

					break;
				}
				else if (h.Ready && h.State && h.GetComponentInParent<ActivationZone>() != null && h.GetComponentInParent<ActivationZone>().CheckKP() )
				{
					StartCoroutine(h.ShowHint(transform));
					
					GetComponent<RecoveryHint>().Recovery(20);
					
					find = true;
					
					break;
				}
			}

			if (!find)
			{
				// Runs only if none of the three kinds matched. It looks at each ActionHog's own
				// HintInHog component.
				ActionHog[] ahog = FindObjectsOfType(typeof(ActionHog)) as ActionHog[];
				
				foreach (ActionHog a in ahog)
				{
					if (a.GetComponent<HintInHog>().Ready && a.GetComponent<HintInHog>().State && a.CheckKP())
					{
						StartCoroutine(a.GetComponent<HintInHog>().ShowHint(transform));
						
						Sleep();
						GetComponent<RecoveryHint>().Recovery();
						
						find = true;
		
						break;
					}
				}
			}
			
			// Inside an open KP with nothing found, the effect points to the close button at (2.5,
			// 3).
			if (GlobalConstant._KPopened && !find)
			{
				StartCoroutine(ShowCloseKP(new Vector3(2.5f, 3f, -2)));
				
				GetComponent<RecoveryHint>().Recovery(20);
			}

			// Outside a KP, the first ready and active HintKP is shown. This loop does not update
			// find.
			if (!GlobalConstant._KPopened && !find)
			{
				foreach (HintKP h in FindObjectsOfType(typeof(HintKP)))
				{
					if (h.State && h.Ready)
					{
						StartCoroutine(h.ShowHint(transform));
						
						GetComponent<RecoveryHint>().Recovery(20);
						
						break;
					}
				}
			}
		}
	}
}
