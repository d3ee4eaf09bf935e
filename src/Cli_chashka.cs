/*
 * Runs a one-time click action. With an empty hand, a left click locks input with the FullBlock
 * collider, disables this collider, writes the after-state to the save profile and plays ClipPap's
 * StatePlay clip. Z1 runs when AnimatorEdit.OnClicked fires: it unlocks input and enables the
 * i24_ruby collider. With an item in hand, the click runs the slot's GoHome coroutine and shows
 * _noNeed.
 */
using UnityEngine;

public class Cli_chashka : MonoBehaviour
{

	public GameObject ClipPap;
	public string StatePlay;
	public string StateEnd;

    public string _noNeed;
    public string _noNeed_ID;


    void Start ()
    {
        // The text is looked up once at Start, so any _noNeed value set in the inspector is
        // replaced.
        _noNeed = CoreGame.WRX.GetStringByID(_noNeed_ID);
    }

    void OnMouseDown()
	{
		if ( Input.GetMouseButtonDown(0) )
		{
			if ( CoreGame.player.itemInHand == string.Empty )
			{
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
				// окончание анимационного ролика
				AnimatorEdit.OnClicked += Z1;
				// выключение коллайдера
				GetComponent<Collider2D>().enabled = false;
				// включение внутрянки
				// Внутренность анимации
				CoreGame.SaveProfile.SaveXML("i24_ruby", "Collider", Application.loadedLevelName);
				CoreGame.SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
				CoreGame.SaveProfile.SaveAnimationState(ClipPap.name, StateEnd, Application.loadedLevelName);
                // начало анимационного ролика
                StartCoroutine (AnimatorEdit.FinishAnimation(ClipPap.transform, StatePlay) );
			}
			else
            {
				StartCoroutine (GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
				Camera.main.GetComponent<Message_script>()._messageContent = _noNeed;
			}
		}
	}

	void Z1()
	{
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        // Unsubscribing here keeps this handler from running again on a later animation event.
        AnimatorEdit.OnClicked -= Z1;
        GameObject.Find("i24_ruby").GetComponent<Collider2D>().enabled = true;
    }

}
