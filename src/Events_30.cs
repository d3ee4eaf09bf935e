/*
 * Start wires scene handlers to dialogs, item picks and an info screen found by name, and skips
 * any object that is absent from the scene. Most handlers start a coroutine by string name. Each
 * coroutine waits one frame, then hides objects and records them as EnabledOff, writes a diary
 * page or replays clicks. The first dialog saves a diary page and an animator state and replays
 * makak_mover's animation. Closing the second dialog plays the fly-away animation, after which C_1
 * enables zone_32.
 */
using UnityEngine;
using static CoreGame;

public class Events_30 : MonoBehaviour {
	
	void Start() {
		// навешиваем действие на залету макака
		GameObject tempGO = GameObject.Find("zone_dialog2");
		if(tempGO != null){
			// StartCoroutine with a string looks the method up by name at run time, so renaming
			// First, Second, Tree, Fourh, Fourh1 or First1 breaks these hooks without a compile
			// error.
			tempGO.GetComponent<Dialog>().closeDialog += () => StartCoroutine("First"); 
		}	

        tempGO = GameObject.Find("i30_divnoga");
		if(tempGO != null){
			tempGO.GetComponent<PickItem>().eventPick += () => StartCoroutine("Second"); 
		}	
	
		
		tempGO = GameObject.Find("i30_gaika3");
		if(tempGO != null){
			tempGO.GetComponent<PickItem>().eventPick += () => StartCoroutine("Tree"); 
		}	
		
		tempGO = GameObject.Find("zClick_ie");
		if(tempGO != null){
			tempGO.GetComponent<EventPick>().pick += () => StartCoroutine("Fourh");
			tempGO.GetComponent<InfoScreen>().Action += () => StartCoroutine("Fourh1");
		}	

	tempGO = GameObject.Find("zone_dialog1");
    if(tempGO != null){
			tempGO.GetComponent<Dialog>().closeDialog += KP_close30;
            // This dialog gets three handlers: the animator state is saved when it starts, and on
            // close the diary page is written and then the animation is played, in subscription
            // order.
            tempGO.GetComponent<Dialog>().startDialog += Change_MakakMover;
            tempGO.GetComponent<Dialog>().closeDialog += Fly_MakakMover;
		}
	
		tempGO = GameObject.Find("i30_gaika1");
		if(tempGO != null){
			tempGO.GetComponent<PickItem>().eventPick += () => StartCoroutine("First1"); 
		}
	}	

    // Первый диалог макака
    void KP_close30()
    {
        BaseDiary.BD.SaveDiary("page31", "State_1");

    }

    void Change_MakakMover()
    {
        CoreGame.SaveProfile.SaveAnimationState("makak_mover", "makak_bez_krila", Application.loadedLevelName);
    }


    void Fly_MakakMover()
    {
        AnimatorEdit.StartAnimation(GameObject.Find("makak_mover").transform, "makak_bez_krila");

    }
	
	// Вылет макака
	System.Collections.IEnumerator First() 
	{	
	  // Each coroutine here first yields one frame, so its body runs on the frame after the event
	  // that started it.
	  yield return null;		
	  GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true; 
	  AnimatorEdit.OnClicked += C_1;
	  StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("makak_mover").transform, "uletaet"));
	}
	void C_1() {
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= C_1;
     	GameObject.Find("zone_32").GetComponent<Collider2D>().enabled = true; 
	}

		// изменяем состояние дивана
	System.Collections.IEnumerator Second() 
	{	
	  yield return null;		
	  GameObject.Find("nojka").SetActive(false); 
	  SaveProfile.SaveXML( "nojka", "EnabledOff", Application.loadedLevelName);
		
	  GameObject.Find("a30_main_nojka").SetActive(false);
	  SaveProfile.SaveXML( "a30_main_nojka", "EnabledOff", Application.loadedLevelName);
	}
	
	System.Collections.IEnumerator Tree() 
	{	
	  yield return null;		
	  GameObject.Find("gaika").SetActive(false); 
	  SaveProfile.SaveXML( "gaika", "EnabledOff", Application.loadedLevelName);
	  GameObject.Find("koroleva_gayka").SetActive(false);
	  SaveProfile.SaveXML( "koroleva_gayka", "EnabledOff", Application.loadedLevelName);
	}	
	
	// писмо
	System.Collections.IEnumerator Fourh() 
	{	
	  yield return null;		
      GameObject.Find("ie").SetActive(false);
      BaseDiary.BD.SaveDiary("page32", "State_1");
	}	
	
	// симулируем показ палитры	
	System.Collections.IEnumerator Fourh1() 
	{	
	  yield return null;		
      // Calls the OnMouseDown handlers of PickItem and then LastPick directly, in that order, as
      // if i30_sheme had been clicked.
      GameObject.Find("i30_sheme").GetComponent<PickItem>().OnMouseDown();
      GameObject.Find("i30_sheme").GetComponent<LastPick>().OnMouseDown();
	}	
	
	
	// снятие с макака заколки
	System.Collections.IEnumerator First1() 
	{	
	  yield return null;		
	  GameObject.Find("gayka").SetActive(false); 
	  SaveProfile.SaveXML( "gayka", "EnabledOff", Application.loadedLevelName);
	}
		
}
