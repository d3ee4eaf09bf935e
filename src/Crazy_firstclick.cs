/*
 * Holds a public check flag, an empty OnMouseDown and two handlers. Z1 plays monster_vipal on a
 * newly added AnimationObject, with Z2 attached to its FinishAnim. Z2 lifts FullBlock, saves diary
 * page8 and enables zApply_termit.
 */
using UnityEngine;

public class Crazy_firstclick: MonoBehaviour {
	
	public bool check = false;
	
	
	private void OnMouseDown()
	{
	}
	
	
	private void Z1()
	{
		AnimatorEdit.OnClicked -= Z1;
		AnimationObject anim = GameObject.Find("monster").AddComponent<AnimationObject>();
		anim.FinishAnim += Z2;
		anim.PlayAnimation("monster_vipal");
		AnimatorEdit.StartAnimation(GameObject.Find("monster1").transform, "monster_main");
		
		GameObject.Find("zApply_termit").GetComponent<Collider2D>().enabled = true;
	}
	private void Z2()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		BaseDiary.BD.SaveDiary("page8", "State_1");
		AnimatorEdit.OnClicked -= Z2;
		GameObject.Find("zApply_termit").GetComponent<Collider2D>().enabled = true;
	}
}
