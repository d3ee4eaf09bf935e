/*
 * Applying the item starts a chain of stages, each advanced by AnimatorEdit.OnClicked. F1 plays
 * benzik's add_benzik, Z1 plays mehanizm_4_1 and starts the other three mechanism clips, and Z2
 * plays benzik's kriska_uletela. Z3 then shows the s24_broktrans message, unlocks input and
 * enables zApply_trans. Each stage unsubscribes itself before subscribing the next, so one event
 * advances one stage.
 */
using UnityEngine;

public class Kerosin_motor : Apply {

	private void F1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		gameObject.GetComponent<Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML("zApply_trans", "Collider", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		CoreGame.SaveProfile.SaveAnimationState("benzik","state_net_tranzistorov", Application.loadedLevelName);
		AnimatorEdit.OnClicked +=  Z1;
		StartCoroutine (AnimatorEdit.FinishAnimation(GameObject.Find("benzik").transform, "add_benzik"));
	}
	
	protected override void Start(){
		base.Start();
		FirstApply += F1;
	}

	void Z1()
	{
		AnimatorEdit.OnClicked -= Z1;
		AnimatorEdit.OnClicked += Z2;
		// Only mehanizm_4_1 runs through the FinishAnimation coroutine; the other three mechanisms
		// use StartAnimation.
		StartCoroutine (AnimatorEdit.FinishAnimation(GameObject.Find("mehanizm_4_1").transform, "mehanizm_4_1"));
		AnimatorEdit.StartAnimation(GameObject.Find("mehanizm_1_1").transform, "mehanizm_1_1");
		AnimatorEdit.StartAnimation(GameObject.Find("mehanizm_2_1").transform, "mehanizm_2_1");
		AnimatorEdit.StartAnimation(GameObject.Find("mehanizm_3_1").transform, "mehanizm_3_1");
	}
	void Z2()
	{
		AnimatorEdit.OnClicked -= Z2;
		AnimatorEdit.OnClicked += Z3;
		StartCoroutine (AnimatorEdit.FinishAnimation(GameObject.Find("benzik").transform, "kriska_uletela"));
	}
	void Z3()
	{
		Camera.main.GetComponent<Message_script>()._messageContent = CoreGame.WRX.GetStringByID("s24_broktrans");
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= Z3;
		GameObject.Find("zApply_trans").GetComponent<Collider2D>().enabled = true;
	}

}
