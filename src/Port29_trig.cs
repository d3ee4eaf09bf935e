/*
 * Reveals the portal after a scene load. On each OnLevelWasLoaded it adds a handler to the
 * LoadScenes Show event. When TriggerPortal exists and zone_MI does not, that handler saves the
 * opened state and plays portal_poyavilsya on Port29open behind FullBlock. Z1 then enables the
 * zone_29 jump zone and the i27_dollhand pickup.
 */
using UnityEngine;

public class Port29_trig : MonoBehaviour {
	
	void OnLevelWasLoaded()
	{
		LoadScenes getOn = FindObjectOfType(typeof(LoadScenes)) as LoadScenes;
		// The lambda runs later, whenever Show is raised, not during OnLevelWasLoaded itself.
		getOn.Show+=()=>
		{
			GameObject instring = GameObject.Find("zone_MI");
			GameObject a = GameObject.Find("TriggerPortal");
			// Because zone_MI must be absent, the reveal is skipped whenever that object is
			// present and active.
			if(a!=null && instring==null)
			{	
				//save state
				CoreGame.SaveProfile.SaveXML(name,Application.loadedLevelName);
				//on zone to jump in tardis
				CoreGame.SaveProfile.SaveXML("zone_29","Collider",Application.loadedLevelName);
				//on rykavichka
				CoreGame.SaveProfile.SaveXML("i27_dollhand","Collider",Application.loadedLevelName);
				//start anim
				CoreGame.SaveProfile.SaveAnimationState("Port29open","portal_tusti",Application.loadedLevelName);
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
				AnimatorEdit.OnClicked+=new AnimatorEdit.Click(Z1);
				StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Port29open").transform,"portal_poyavilsya"));

			}
		};

	}


	void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked-=new AnimatorEdit.Click(Z1);
		GameObject.Find("zone_29").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("i27_dollhand").GetComponent<Collider2D>().enabled = true;
	}
}
