/*
 * Follows the same empty-hand click flow as Cli_chashka. A left click with nothing in hand locks
 * input through FullBlock, turns off this collider, and saves the i24_comodruchka collider and the
 * kastrulya_open sprite as on. It then plays ClipPap, and Z1 applies those two changes to the live
 * scene once AnimatorEdit.OnClicked fires.
 */
using UnityEngine;



public class Cli_kas : MonoBehaviour
{

	public GameObject ClipPap;
	public string StatePlay;
	public string StateEnd;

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
				CoreGame.SaveProfile.SaveXML("i24_comodruchka", "Collider", Application.loadedLevelName);
				CoreGame.SaveProfile.SaveXML("kastrulya_open", "SpriteOn", Application.loadedLevelName);
				CoreGame.SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
				CoreGame.SaveProfile.SaveAnimationState(ClipPap.name, StateEnd, Application.loadedLevelName);
				// начало анимационного ролика
				StartCoroutine (AnimatorEdit.FinishAnimation(ClipPap.transform, StatePlay) );
			}
			else
			{
				// Holding an item only runs the slot's GoHome coroutine; this class has no message
				// to show.
				StartCoroutine (GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
			}
		}
	}

	void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= Z1;
        GameObject.Find("i24_comodruchka").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("kastrulya_open").GetComponent<SpriteRenderer>().enabled = true;
    }


}
