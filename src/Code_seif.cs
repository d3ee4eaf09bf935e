using UnityEngine;

/// <summary>
/// Applies the code item to the safe: Start hooks F1 to FirstApply after base.Start(). F1 retires
/// its own zone and zBlock_buttons, clears the used slot, shows both zapiska sprites and sets the
/// camera's message text. Each scene change is paired with a save profile entry.
/// </summary>
public class Code_seif : Apply
{
    private void F1()
	{
		gameObject.GetComponent<Collider2D> ().enabled = false;
		CoreGame.SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
		gameObject.GetComponent<AudioSource>().Play();
	    GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		// zBlock_buttons' collider is turned off, and this state is saved so it carries over.
		GameObject.Find("zBlock_buttons").GetComponent<Collider2D>().enabled = false;
		CoreGame.SaveProfile.SaveXML("zBlock_buttons", Application.loadedLevelName);	
		GameObject.Find ("a19kp_zapiska").GetComponent<SpriteRenderer> ().enabled = true;
		CoreGame.SaveProfile.SaveXML ("a19kp_zapiska","SpriteOn", Application.loadedLevelName);
		GameObject.Find ("a19_main_zapiska").GetComponent<SpriteRenderer> ().enabled = true;
		CoreGame.SaveProfile.SaveXML ("a19_main_zapiska","SpriteOn", Application.loadedLevelName);
		// The message text is fetched by its ID through CoreGame.WRX.
		Camera.main.GetComponent<Message_script>()._messageContent = CoreGame.WRX.GetStringByID("s19_safetalk");
	}

    protected override void Start()
    {
        base.Start();
        FirstApply += F1;
    }
}
