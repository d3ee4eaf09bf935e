/*
 * On click, closes any open KP, copies RemoveComp from the Previus object and fades FullBlock up
 * to opaque. After the fade it removes the named component from the camera and restores the GUI
 * panel and hints unless MainGame is complete. It then loads the previous scene if one is named.
 */
using UnityEngine;
using System.Collections;

public class PreviusSceneGame : MonoBehaviour {
	
	public string RemoveComp;
	
	public void OnMouseDown () {
		// Unsubscribes from AnimatorEdit.OnClicked so that event no longer calls this method.
		AnimatorEdit.OnClicked -= OnMouseDown;
		
		if(KP_action.currKP!=null){
			KP_action.currKP.KP_nowClose(KP_action.currKP.KP);
		}
		RemoveComp = GameObject.Find("Previus").GetComponent<PreviousScenes>().RemoveComp;
		GetComponent<Collider2D>().enabled = false;
		StartCoroutine("LoadBlock");
	}
	
	
	
	IEnumerator LoadBlock(){
		SpriteRenderer sr = GameObject.Find("FullBlock").GetComponent<SpriteRenderer>();
		MainGame mg = FindObjectOfType<MainGame>();
		float i = 0;
		while(i < 1){
			i += Time.deltaTime * 2;
			sr.color = new Color(i, i, i, i);
			mg.Alpha = 1 - i;
			yield return null;
		}
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		string sc = GameObject.Find("Background").GetComponent<LoadScenes>().PreviousScenes;
		// The two branches differ only in removing the component. Both restore the panel and hints
		// when the game is not complete.
		if(Camera.main.GetComponent(RemoveComp)!=null){
			Destroy(Camera.main.GetComponent(RemoveComp));
			RemoveComp = string.Empty;
			if(!FindObjectOfType<MainGame>().completeGame){
				GUI_Panel.gp.ShowPanel();
				RecoveryHint.RH.SetActiveGame(false);
				RecoveryHint.RH.SetActive(true);
			}
		}else{
			if(!FindObjectOfType<MainGame>().completeGame){
				GUI_Panel.gp.ShowPanel();
				RecoveryHint.RH.SetActiveGame(false);
				RecoveryHint.RH.SetActive(true);
			}
		}
		// An empty previous-scene name leaves the current scene loaded.
		if(sc!=""){
			Application.LoadLevel(sc);
		}
	}
	
}
