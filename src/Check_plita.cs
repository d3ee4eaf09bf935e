/*
 * Waits until all four gem flags are set and then, once, disables the gem zone, closes the current
 * close-up view, saves the opened lid state, plays the lid animation and shows the tool hints.
 * Diam_plita sets _diam on this component once its own animation finishes, and the other flags are
 * set through the matching properties. Z1 runs when AnimatorEdit.OnClicked fires after the lid
 * animation and swaps the closed zones for the open one.
 */
using UnityEngine;

public class Check_plita : MonoBehaviour
{
	private bool diam = false;
	private bool emer = false;
	private bool malch = false;
	private bool ruby = false;
	/// <summary>
	/// Cleared on the first frame all conditions hold, which keeps the Update body from repeating.
	/// </summary>
	private bool _checkCond = true;
	
	public bool _diam
	  {
	   get { return diam; }
	   set { diam = value; }
	  }
	public bool _emer
	  {
	   get { return emer; }
	   set { emer = value; }
	  }
	public bool _malch
	  {
	   get { return malch; }
	   set { malch = value; }
	  }
	public bool _ruby
	  {
	   get { return ruby; }
	   set { ruby = value; }
	  }
	
	void Update()
	{
	if (_diam == true && _emer == true && _malch == true && _ruby == true && _checkCond == true)
	{
	_checkCond = false;
	
	GameObject.Find ("zApply_gems22").GetComponent<Collider2D>().enabled = false;
	
	StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, false));
	GameObject.Find ("zone_KP_plitaclose").GetComponent<Collider2D>().enabled = false;
	GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled = true;
	CoreGame.SaveProfile.SaveXML("zone_KP_plitaopen", "Collider", Application.loadedLevelName);
	CoreGame.SaveProfile.SaveXML("zone_KP_plitaclose", Application.loadedLevelName);
	CoreGame.SaveProfile.SaveXML("zKP_plita_close", Application.loadedLevelName);
	
	CoreGame.SaveProfile.SaveAnimationState("Kryshka", "state_open_kriska", Application.loadedLevelName);
	
	AnimatorEdit.OnClicked += Z1;
	StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Kryshka").transform, "open_kriska"));
	GameObject.Find ("zone_KP_plitaopen").GetComponent<HintKP>().SetActive(true, true);
	// Показываем инструменты
	GameObject.Find ("i22_lom").GetComponent<HintInScene>().SetActive(true, true);
	GameObject.Find ("i22_tranform3").GetComponent<HintInScene>().SetActive(true, true);
	}
	}
	void Z1()
	{
	GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled = false;
	
	// Отключить эту функцию от оповещений!
	AnimatorEdit.OnClicked -= Z1;
	
	GameObject.Find ("zone_KP_plitaopen").GetComponent<Collider2D>().enabled = true;
	
	// These objects are deactivated rather than just losing their colliders; their saved entries
	// were already written in Update.
	GameObject.Find ("zone_KP_plitaclose").SetActive(false);
	GameObject.Find ("zKP_plita_close").SetActive(false);
	
	}
}
