/*
 * On the first application of the item, blocks input, saves the finished sink state and plays the
 * obmotati_steklo animation. When OnClicked is raised, Z1 unblocks input and enables the glass
 * pickup. Unlike the other Apply handlers here, it does not clear the held inventory slot.
 */
using UnityEngine;

public class Sharf_steklo : Apply
{
	void F1()
	{
        GameObject.Find ("FullBlock").GetComponent<Collider2D> ().enabled = true;
        GetComponent<Collider2D>().enabled = false;
		CoreGame.SaveProfile.SaveXML (gameObject.name, Application.loadedLevelName);
        AnimatorEdit.OnClicked += Z1;
        CoreGame.SaveProfile.SaveAnimationState ("Umivalnik", "state_steklo_gotovo", Application.loadedLevelName);
        StartCoroutine (AnimatorEdit.FinishAnimation (GameObject.Find ("Umivalnik").transform, "obmotati_steklo"));
        // The glass collider's state is saved at once, but the live collider is enabled only in
        // Z1.
        CoreGame.SaveProfile.SaveXML ("i36_steklo", "Collider", Application.loadedLevelName);
	}
	protected override void Start()
	{
		base.Start ();
		FirstApply+=F1;
	}
    void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        GameObject.Find("i36_steklo").GetComponent<Collider2D>().enabled = true;

    }
}
