/*
 * Closes the KP held in GlobalConstant.currentOpenedKP when the player clicks, with an empty hand,
 * the only LastPick left inside it. If the icons window is open, closing waits for that window's
 * close event; otherwise the close coroutine starts at once on the main camera's CoreGame. After
 * that, lastPick fires once, the current KP action's name is saved for this level, and that action
 * object loses its collider and is deactivated.
 */
using UnityEngine;

public class LastPick : MonoBehaviour
{
	public System.Action lastPick;
	public void OnMouseDown()
	{
		if (CoreGame.player.itemInHand == string.Empty && GlobalConstant.currentOpenedKP != null && GlobalConstant.currentOpenedKP.GetComponentsInChildren<LastPick>().Length == 1)
		{
			AnimatorEdit.OnClicked -= OnMouseDown;
			
            if(WindowIcons.WI.open)
            {
                WindowIcons.WI.CloseWindowIcons += delegate
                {
                    Camera.main.GetComponent<CoreGame>().StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, false));
                };
            }
            else
            {
                Camera.main.GetComponent<CoreGame>().StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, false));
            }
            if(lastPick!=null)
            {
                lastPick();
                lastPick=null;
            }
            CoreGame.SaveProfile.SaveXML(GlobalConstant.current_KP_action.transform.name, Application.loadedLevelName);
			GlobalConstant.current_KP_action.transform.GetComponent<Collider2D>().enabled = false;
			GlobalConstant.current_KP_action.gameObject.SetActive(false);
			
            
		}
	}
}
