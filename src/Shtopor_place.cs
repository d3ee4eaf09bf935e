/*
 * Runs one puzzle step when the base Apply raises FirstApply: it records the step in the save
 * profile, empties the current inventory slot and plays open_bochka on Stoika, and Z1 later
 * releases FullBlock and enables i34_plantpoison's collider.
 */
using UnityEngine;

public class Shtopor_place:Apply
{
    private void F1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
		this.gameObject.GetComponent<Collider2D>().enabled=false;
        CoreGame.SaveProfile.SaveXML(this.gameObject.name,Application.loadedLevelName);
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		
		
		CoreGame.SaveProfile.SaveAnimationState("Stoika","state_kolba",Application.loadedLevelName);
		AnimatorEdit.OnClicked+=Z1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Stoika").transform,"open_bochka"));
		
        // The profile gets i34_plantpoison's collider record here, before Z1 turns that collider
        // on in the scene.
        CoreGame.SaveProfile.SaveXML("i34_plantpoison","Collider",Application.loadedLevelName);
	}

	protected override void Start()
	{
		base.Start();
		this.FirstApply+=this.F1;
	}

    private void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
        AnimatorEdit.OnClicked-=Z1;
        GameObject.Find("i34_plantpoison").GetComponent<Collider2D>().enabled=true;
    }

}
