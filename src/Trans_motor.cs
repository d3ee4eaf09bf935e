/*
 * Applying the item locks input, disables and saves this collider, and saves zApply_domkrat's
 * collider as on. It sets the lift straight to state_50perc_open and saves that, clears the used
 * item, and plays benzik's set_tranz clip. When AnimatorEdit.OnClicked fires, Z1 shows the
 * s24_brokdom message, unlocks input and enables zApply_domkrat.
 */
using UnityEngine;


public class Trans_motor : Apply {

	private void F1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		gameObject.GetComponent<Collider2D>().enabled = false;
		// This collider is saved as on now but enabled in the live scene only in Z1.
		CoreGame.SaveProfile.SaveXML("zApply_domkrat", "Collider", Application.loadedLevelName);

		AnimatorEdit.StartAnimation( GameObject.Find("lift").transform, "state_50perc_open" );
		CoreGame.SaveProfile.SaveAnimationState("lift","state_50perc_open", Application.loadedLevelName ); 
        
        CoreGame.SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();

		CoreGame.SaveProfile.SaveAnimationState("benzik","state_dver_napolovinu", Application.loadedLevelName); 

		AnimatorEdit.OnClicked += Z1;
		StartCoroutine (AnimatorEdit.FinishAnimation( GameObject.Find("benzik").transform, "set_tranz") );
	}

	protected override void Start()
	{
		base.Start();
		FirstApply += F1;
	}

	void Z1()
	{
		Camera.main.GetComponent<Message_script>()._messageContent = CoreGame.WRX.GetStringByID("s24_brokdom");
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= Z1;
		GameObject.Find("zApply_domkrat").GetComponent<Collider2D>().enabled = true;
	}
}
