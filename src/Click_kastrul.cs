/*
 * Is the plainest form of the empty-hand click flow. It saves only this object and ClipPap's
 * StateEnd, then plays StatePlay, and Z1 only removes the FullBlock lock and its own subscription.
 * A click with an item in hand runs the slot's GoHome coroutine and shows the localized _noNeed
 * text.
 */
using UnityEngine;

public class Click_kastrul : MonoBehaviour
{

	public GameObject ClipPap;
	public string StatePlay;
	public string StateEnd;

    public string _noNeed;
    public string _noNeed_ID;

    void Start()
    {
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
				CoreGame.SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
				// StateEnd is saved before the clip starts, so the profile already holds the
				// finished state while StatePlay is still running.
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
		AnimatorEdit.OnClicked -= Z1;
	}


}
