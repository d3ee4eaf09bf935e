/*
 * Wires scene event handlers once in Start. The end of the movie calls the zona_bratavan2 dialog's
 * click handler, the loupe's FindItem event plays the reveal effects and unlocks the hidden object
 * and AskSled, and closing the zona_bratavan1 dialog writes diary page6. ClearEvent is called
 * before the FindItem handler is added.
 */
using UnityEngine;

public class Events_03 : MonoBehaviour
{
	void Start ()
	{
		// When the movie ends, the dialog on zona_bratavan2 is called as though clicked, which
		// closes it.
		GameObject.Find("Movies").GetComponent<Movie>().EventFinishMovie+=GameObject.Find("zona_bratavan2").GetComponent<Dialog>().OnMouseDown;//Закрытие диалога по оканчанию движухи
		Loupe.loupe.ClearEvent();
		Loupe.loupe.FindItem+=delegate()
		{	
			AnimatorEdit.StartAnimation(GameObject.FindWithTag("HiddenEffect").transform,"lupa_effect_deactivate");
			AnimatorEdit.StartAnimation(GameObject.Find("finding_effect").transform,"state_activate");
			AnimatorEdit.StartAnimation(GameObject.Find("tuman_iskatel").transform,"rasseyalsya");
			// zone_lupa_ask is deactivated and its entry saved under the current scene.
			GameObject.Find("zone_lupa_ask").SetActive(false);
			CoreGame.SaveProfile.SaveXML("zone_lupa_ask",Application.loadedLevelName);
			// FindWithTag returns a single object, so only one HiddenObject is enabled and saved.
			GameObject.FindWithTag("HiddenObject").GetComponent<Collider2D>().enabled = true;
			CoreGame.SaveProfile.SaveXML(GameObject.FindWithTag("HiddenObject").name,"Collider",Application.loadedLevelName);
			CoreGame.SaveProfile.SaveAnimationState("tuman_iskatel","sate_nashel",Application.loadedLevelName);
			CoreGame.SaveProfile.SaveAnimationState("lakov_sled","ReadyState",Application.loadedLevelName);
			GameObject.Find("AskSled").GetComponent<Collider2D>().enabled=true;
			CoreGame.SaveProfile.SaveXML("AskSled",WriteAndReadXML.Parametrs.ColliderOn,Application.loadedLevelName);			
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
			// An AnimationObject is added to lakov_sled at run time; when ActiveState finishes,
			// its FinishAnim calls Z1, which disables the FullBlock collider enabled just above.
			AnimationObject anim =GameObject.Find("lakov_sled").AddComponent<AnimationObject>();
			anim.FinishAnim+=Z1;
			anim.PlayAnimation("ActiveState");
		};

        GameObject _obj = GameObject.Find("zona_bratavan1");
        // zona_bratavan1 may be absent, so the diary hook is added only when it exists.
        if (_obj != null)
        {
            _obj.GetComponent<Dialog>().closeDialog += delegate()
            {
                BaseDiary.BD.SaveDiary("page6", "State_1");
            };
        }
	}	
	private void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
	}
}
