/*
 * Runs a two-item puzzle: the cylinder (_itemName1) and the glasses (_itemName2) must both be
 * applied here, in either order. Each correct drop in OnMouseDown clears the slot, stores its flag
 * through SaveParam and plays an animation behind the FullBlock collider. The live flag is only
 * set later, in Z1 or Z2, when AnimatorEdit.OnClicked reaches them. Update polls both flags and,
 * once both are true, runs the finishing sequence a single time: it opens the passage to zone_28,
 * hides the hat and glasses, plays GeoOpen and, in Z3, closes the current KP.
 */
using UnityEngine;

public class Cilin_glasses : MonoBehaviour {
	/// <summary>
	/// Whether the cylinder has been applied. It is read and written through _Acilin, the name that
	/// SaveParam stores.
	/// </summary>
	public bool Acilin=false;
	public bool Aglas =false;
	public bool _Acilin
	{
		get { return Acilin;}
		set { Acilin=value;}
	}
	public bool _Aglas
	{
		get { return Aglas;}
		set { Aglas=value;}
	}
	public string _askIt;
	public string _askIt_ID;
	/// <summary>
	/// Guards the finishing sequence in Update; while it is false the sequence cannot start.
	/// </summary>
	public bool CheckGeo=true;
	public bool _CheckGeo
	{
		get {return CheckGeo;}
		set {CheckGeo=value;}
	}
	public string _notIt;
	public string _notIt_ID;
	public string _itemName1 = "ico_cilindr27";
	public string _itemName2 = "ico_glassesmi11";
	
	/// <summary>
	/// Resolves both message texts from their IDs before any click can display them.
	/// </summary>
	void Start () {
		_askIt = CoreGame.WRX.GetStringByID(_askIt_ID);
		_notIt = CoreGame.WRX.GetStringByID(_notIt_ID);
	}
	void Update()
	{
		if(_Acilin==true && _Aglas==true && _CheckGeo==true)
		{
			// Cleared first so that every later frame fails the check and the sequence below is
			// not repeated.
			_CheckGeo=false;
			//block screen
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
			//block geo open
			GameObject.Find("zone_KP_george27").GetComponent<Collider2D>().enabled=false;
			//save
			CoreGame.SaveProfile.SaveXML("zKP_george27",Application.loadedLevelName);
			CoreGame.SaveProfile.SaveXML("zone_KP_george27",Application.loadedLevelName);
			//open passage
			GameObject.Find("zone_28").GetComponent<Collider2D>().enabled=true;
			CoreGame.SaveProfile.SaveXML("zone_28","Collider",Application.loadedLevelName);
			CoreGame.SaveProfile.SaveXML("prohod_open","SpriteOn",Application.loadedLevelName);
			GameObject.Find("a27_main_hlyapa").GetComponent<SpriteRenderer>().enabled=false;
			CoreGame.SaveProfile.SaveXML("a27_main_hlyapa",Application.loadedLevelName);
			GameObject.Find("prohod_open").GetComponent<SpriteRenderer>().enabled = true;
			
			//disable apply
			GameObject.Find("shliapa").SetActive(false);
			GameObject.Find("ochki").SetActive(false);
			//start animation fix geo
			AnimatorEdit.OnClicked+=new AnimatorEdit.Click(Z3);
			// Z3 is registered before the GeoOpen animation starts, so it is in place to unblock
			// the screen and close the KP afterwards.
			StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("GeoOpen").transform,"open"));
			GameObject.Find("zone_28").GetComponent<HintChangeScene>().SetActive(true,true);
			// Marks scene28 as open on the global map, alongside the zone_28 hint enabled just
			// above.
			GlobalMap.GM.GetLocations("scene28").CurState = Location.StateLocation.openActivate;
		}
	}
	void OnMouseDown()
	{
		
		// Only the left button (index 0) acts; the branches below choose by the item currently
		// held, and an empty hand only shows the ask text.
		if(Input.GetMouseButtonDown(0))
		{
			if(CoreGame.player.itemInHand==string.Empty)
			{
				Camera.main.GetComponent<Message_script>()._messageContent=_askIt;

			} 
			else if(CoreGame.player.itemInHand==_itemName1)
			{
				// Cylinder branch: the flag is saved now but set live only in Z1, so Update cannot
				// finish the puzzle until the hat animation has ended.
				GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
				CoreGame.SaveProfile.SaveParam("zApply_cil_glas","Cilin_glasses","_Acilin",true,Application.loadedLevelName);
				CoreGame.SaveProfile.SaveXML("a27_main_hlyapa","SpriteOn",Application.loadedLevelName);
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
				CoreGame.SaveProfile.SaveAnimationState("shliapa","state_shliapa",Application.loadedLevelName);
				AnimatorEdit.OnClicked+=new AnimatorEdit.Click(Z1);
				StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("shliapa").transform,"shliapa"));
			}
			else if(CoreGame.player.itemInHand==_itemName2)
			{
				GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
				CoreGame.SaveProfile.SaveParam("zApply_cil_glas","Cilin_glasses","_Aglas",true,Application.loadedLevelName);
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
				CoreGame.SaveProfile.SaveAnimationState("ochki","state_ochki",Application.loadedLevelName);
				AnimatorEdit.OnClicked+=new AnimatorEdit.Click(Z2);
				StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("ochki").transform,"setochki"));
			}
			else
			{
				// Any other item is sent back to its slot by the GoHome coroutine, and the refusal
				// text is shown.
				StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
				Camera.main.GetComponent<Message_script>()._messageContent=_notIt;
			}
		}
		
	}
	void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked-=new AnimatorEdit.Click(Z1);
		// Sets the flag on the component found by name rather than on this instance, then shows
		// the hat sprite whose SpriteOn state was saved at the drop.
		GameObject.Find("zApply_cil_glas").GetComponent<Cilin_glasses>()._Acilin=true;
		GameObject.Find("a27_main_hlyapa").GetComponent<SpriteRenderer>().enabled = true;
	}

	void Z2()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked-=new AnimatorEdit.Click(Z2);
		GameObject.Find("zApply_cil_glas").GetComponent<Cilin_glasses>()._Aglas=true;
	}
	void Z3()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked-=new AnimatorEdit.Click(Z3);
		StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, true));
	}
}
