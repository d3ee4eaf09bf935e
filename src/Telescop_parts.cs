/*
 * Assembles the telescope from two applied items. F1, on the one delegate, shows and enables parts
 * 1 to 4 and the four main telescope sprites; F2, on two, does the same for part5 and the glass
 * sprite. Each then checks whether the other half is already visible. If it is, that call
 * completes the puzzle: it records a07_block and this object, disables this collider, holds input
 * with FullBlock and plays teleskop_complete, and Z1 releases the block afterwards.
 */
using UnityEngine;
using static WriteAndReadXML;
using static CoreGame;

public class Telescop_parts : MultyApply
{
	void F1 ()
	{
		GameObject.Find("a07_teleskop_parts").GetComponent<HintInScene>().OnMouseDown();
		SaveProfile.SaveXML("a07_teleskop_parts",Application.loadedLevelName);
		GameObject.Find(player.currSlot).GetComponent<PickInventory>().CleanInventory();
		GameObject.Find("a07_teleskop_parts").gameObject.GetComponent<AudioSource>().Play();
		// Each part's Collider and SpriteOn flags are recorded before the objects are switched on
		// below.
		SaveProfile.SaveXML("part1","Collider",Application.loadedLevelName);
		SaveProfile.SaveXML("part1","SpriteOn",Application.loadedLevelName);
		SaveProfile.SaveXML("part2","Collider",Application.loadedLevelName);
		SaveProfile.SaveXML("part2","SpriteOn",Application.loadedLevelName);
		SaveProfile.SaveXML("part3","Collider",Application.loadedLevelName);
		SaveProfile.SaveXML("part3","SpriteOn",Application.loadedLevelName);
		SaveProfile.SaveXML("part4","Collider",Application.loadedLevelName);
		SaveProfile.SaveXML("part4","SpriteOn",Application.loadedLevelName);
		SaveProfile.SaveXML("a07_main_teleskop1","SpriteOn",Application.loadedLevelName);
		SaveProfile.SaveXML("a07_main_teleskop2","SpriteOn",Application.loadedLevelName);
		SaveProfile.SaveXML("a07_main_teleskop3","SpriteOn",Application.loadedLevelName);
		SaveProfile.SaveXML("a07_main_teleskop4","SpriteOn",Application.loadedLevelName);
		GameObject.Find("part1").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("part1").GetComponent<SpriteRenderer>().enabled =true;
		GameObject.Find("part2").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("part2").GetComponent<SpriteRenderer>().enabled =true;
		GameObject.Find("part3").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("part3").GetComponent<SpriteRenderer>().enabled =true;
		GameObject.Find("part4").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("part4").GetComponent<SpriteRenderer>().enabled =true;
		GameObject.Find("a07_main_teleskop1").GetComponent<SpriteRenderer>().enabled =true;
		GameObject.Find("a07_main_teleskop2").GetComponent<SpriteRenderer>().enabled =true;
		GameObject.Find("a07_main_teleskop3").GetComponent<SpriteRenderer>().enabled =true;
		GameObject.Find("a07_main_teleskop4").GetComponent<SpriteRenderer>().enabled =true;
		// A visible part5 means F2 already ran. For example, if the lens comes first, F2 finds
		// part1 hidden and waits, and this later call completes the puzzle. This depends on part5
		// starting with its renderer off.
		if(GameObject.Find("part5").GetComponent<SpriteRenderer>().enabled)
		{
			SaveProfile.SaveXML("a07_block",Application.loadedLevelName);
			gameObject.GetComponent<Collider2D>().enabled = false;
			SaveProfile.SaveXML(gameObject.name,Application.loadedLevelName);
			
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled =true;
			AnimatorEdit.OnClicked+=Z1;
			StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("TeleskoCompleteClip").transform,"teleskop_complete"));
		}

	}
	void F2 ()
	{
		GameObject.Find("a07_teleskop_linza").GetComponent<HintInScene>().OnMouseDown();
		SaveProfile.SaveXML("a07_teleskop_linza",Application.loadedLevelName);
		GameObject.Find(player.currSlot).GetComponent<PickInventory>().CleanInventory();
		SaveProfile.SaveXML("part5","Collider",Application.loadedLevelName);
		SaveProfile.SaveXML("part5","SpriteOn",Application.loadedLevelName);
		GameObject.Find("a07_teleskop_linza").gameObject.GetComponent<AudioSource>().Play();
		SaveProfile.SaveXML("a07_main_teleskop_steklo","SpriteOn",Application.loadedLevelName);
		GameObject.Find("part5").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("part5").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("a07_main_teleskop_steklo").GetComponent<SpriteRenderer>().enabled = true;
		// Mirrors the check in F1 using part1; the sprite this method just enabled is not tested,
		// so only the second of the two calls completes.
		if(GameObject.Find("part1").GetComponent<SpriteRenderer>().enabled)
		{
			SaveProfile.SaveXML("a07_block",Application.loadedLevelName);
			gameObject.GetComponent<Collider2D>().enabled = false;
			SaveProfile.SaveXML(gameObject.name,Application.loadedLevelName);
			
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled =true;
			AnimatorEdit.OnClicked+=Z1;
			StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("TeleskoCompleteClip").transform,"teleskop_complete"));
		}
	}

	protected override void Start ()
	{
		base.Start ();
		// one and two are separate inherited delegates, so F1 and F2 can run in either order.
		one += F1;
		two += F2;
	}
	/// <summary>
	/// Runs on the next AnimatorEdit.OnClicked, unsubscribes itself and turns off the a07_block and
	/// a07_block_ask colliders along with FullBlock.
	/// </summary>
	void Z1 ()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
		AnimatorEdit.OnClicked-=Z1;
		GameObject.Find("a07_block").GetComponent<Collider2D>().enabled=false;
		GameObject.Find("a07_block_ask").GetComponent<Collider2D>().enabled=false;
	}
	
}
