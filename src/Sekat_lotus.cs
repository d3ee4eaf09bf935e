/*
 * Applying the item locks input, disables and saves this collider, clears the used item, saves
 * i23_lotus's collider as on and plays Seklot's cut_stebel clip. When AnimatorEdit.OnClicked
 * fires, Z1 unlocks input and calls OnMouseDown directly on i23_lotus's PickItem and LastPick.
 * Both handlers therefore run without a real click.
 */
using UnityEngine;

public class Sekat_lotus : Apply {

	private void  F1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		gameObject.GetComponent<Collider2D>().enabled = false;
		// сохраняем колайдер
		// SaveXML GameObject
		CoreGame.SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        // SaveXML включение коллайдера
        CoreGame.SaveProfile.SaveXML("i23_lotus", "Collider", Application.loadedLevelName);
        // SaveAnimationState
        CoreGame.SaveProfile.SaveAnimationState("Seklot","state_end_anim",Application.loadedLevelName);
        AnimatorEdit.OnClicked += Z1;
		StartCoroutine ( AnimatorEdit.FinishAnimation( GameObject.Find("Seklot").transform, "cut_stebel") );
    }
    protected override void Start()
    {
        base.Start();
        FirstApply += F1;
    }

    void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= Z1;
		GameObject.Find("i23_lotus").GetComponent<PickItem>().OnMouseDown ();
		GameObject.Find("i23_lotus").GetComponent<LastPick>().OnMouseDown();
	}

}
