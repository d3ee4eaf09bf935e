/*
 * With an empty hand, a left click enables and saves the zClick_cup and i24_trans2 colliders,
 * saves shkaf_rychka as off and shkaf's sprite as on, and then plays ClipPap under the FullBlock
 * lock. Both sprite changes are saved at once but applied to the scene only in Z1, after
 * AnimatorEdit.OnClicked fires. With an item in hand, the click runs the slot's GoHome coroutine
 * and shows the _noNeed text.
 */
using UnityEngine;



public class Click_komod : MonoBehaviour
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
				//включаем коллайдер в скафе.
				GetComponent<Collider2D>().enabled = false;
				// These two colliders are switched on in the live scene right away, before the
				// animation, unlike the sprites, which wait for Z1.
				GameObject.Find("zClick_cup").GetComponent<Collider2D>().enabled = true;
				CoreGame.SaveProfile.SaveXML("zClick_cup", "Collider", Application.loadedLevelName);
				GameObject.Find("i24_trans2").GetComponent<Collider2D>().enabled = true;
				CoreGame.SaveProfile.SaveXML("i24_trans2", "Collider", Application.loadedLevelName);
				// выключение рычалки
				CoreGame.SaveProfile.SaveXML("shkaf_rychka", Application.loadedLevelName);
				//включение сфоры горящего шкафа
				CoreGame.SaveProfile.SaveXML("shkaf", "SpriteOn", Application.loadedLevelName);

				// выключение коллайдера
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
		AnimatorEdit.OnClicked -= Z1;
		// Hides the shkaf_rychka sprite that Handle_komod's Z1 shows, and shows shkaf, matching
		// the states saved in OnMouseDown.
		GameObject.Find("shkaf_rychka").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("shkaf").GetComponent<SpriteRenderer>().enabled = true;
	}
}
