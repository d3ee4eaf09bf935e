/*
 * Takes ico_spiderpoison or ico_plantpoison like kp_poison12, but also unlocks content in scene31.
 * Either accepted item readies zApply_salt's ComplexHint, writes zone_HOG's hint, collider and
 * hog_on animation state under scene31, and sets that location to openActivate on the global map.
 * The local chain matches kp_poison12, with pink_siren in place of pink and Z3 enabling
 * zApply_salt instead of zApply_poison2.
 */
using UnityEngine;

public class kp_poisonlast : MonoBehaviour {
	public string _askText;
	public string _askText_ID;
	public string _notText;
	public string _notText_ID;
	public string _itemName="ico_spiderpoison";
	public string _itemName1="ico_plantpoison";
	// Use this for initialization
	void Start () {
		// The looked-up strings replace any inspector text for both messages.
		_askText=CoreGame.WRX.GetStringByID(_askText_ID);
		_notText=CoreGame.WRX.GetStringByID(_notText_ID);
	}
	
	void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Branches are tested in order, so an empty hand never reaches the item checks and an
            // unmatched item ends in the GoHome branch.
            if (CoreGame.player.itemInHand == string.Empty)
            {
                Camera.main.GetComponent<Message_script>()._messageContent=_askText;
            }
            else
            if (CoreGame.player.itemInHand == _itemName)
            {
                GetComponent<Collider2D>().enabled = false;
                CoreGame.SaveProfile.SaveXML(this.gameObject.name, Application.loadedLevelName);
                GameObject.Find("obj_hint_spider").SetActive(false);
                CoreGame.SaveProfile.SaveXML("obj_hint_spider", Application.loadedLevelName);
                // Ready is set on the live ComplexHint while the next line saves zApply_salt's
                // collider record; the collider itself is enabled only later by Z3.
                GameObject.Find("zApply_salt").GetComponent<ComplexHint>().Ready=true;
                CoreGame.SaveProfile.SaveXML("zApply_salt", "Collider", Application.loadedLevelName);
                // These writes name scene31 explicitly instead of Application.loadedLevelName, so
                // they change that scene's saved records rather than the current level's.
                CoreGame.SaveProfile.SaveHint("zone_HOG",true,true,0,"scene31");
                // This updates the live global map entry, unlike the profile writes around it.
                GlobalMap.GM.GetLocations("scene31").CurState=Location.StateLocation.openActivate;
                CoreGame.SaveProfile.SaveXML("zone_HOG", "Collider","scene31");
				CoreGame.SaveProfile.SaveAnimationState("hog","hog_on","scene31");
                GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
                GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
                AnimatorEdit.OnClicked+=Z1;
                StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("kolba_chernui_yad_anim").transform,"add_cherniy_kolb"));
                CoreGame.SaveProfile.SaveAnimationState("kolba_main", "state_siren", Application.loadedLevelName);
                
            }
            else
            if (CoreGame.player.itemInHand == _itemName1)
            {
                // This is the same as the spider branch except for the hint object hidden, the
                // animated object and the handler Z2.
                GetComponent<Collider2D>().enabled = false;
                CoreGame.SaveProfile.SaveXML(this.gameObject.name, Application.loadedLevelName);
                GameObject.Find("obj_hint_plant").SetActive(false);
                CoreGame.SaveProfile.SaveXML("obj_hint_plant", Application.loadedLevelName);
                GameObject.Find("zApply_salt").GetComponent<ComplexHint>().Ready=true;
                CoreGame.SaveProfile.SaveXML("zApply_salt", "Collider", Application.loadedLevelName);
                CoreGame.SaveProfile.SaveHint("zone_HOG",true,true,0,"scene31");
                GlobalMap.GM.GetLocations("scene31").CurState=Location.StateLocation.openActivate;
                CoreGame.SaveProfile.SaveXML("zone_HOG", "Collider","scene31");
				CoreGame.SaveProfile.SaveAnimationState("hog","hog_on","scene31");
                GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
                GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
                AnimatorEdit.OnClicked+=Z2;
                StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("kolba_zeleniy_yad").transform,"add_zelenhiy_yad"));
                CoreGame.SaveProfile.SaveAnimationState("kolba_main", "state_siren", Application.loadedLevelName);
                
            }
            else
            {
                // A wrong item is returned via GoHome with _notText shown, and the collider stays
                // enabled for a retry.
                StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
                Camera.main.GetComponent<Message_script>()._messageContent=_notText;
            }
        }
	}

    private void Z1()
    {
        AnimatorEdit.OnClicked-=Z1;
        AnimatorEdit.OnClicked+=Z3;
		// Z1 and Z2 both hand over to Z3 after pink_siren, so either item ends by enabling
		// zApply_salt.
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("kolba_main").transform,"pink_siren"));
	}
	
    private void Z2()
    {
        AnimatorEdit.OnClicked-=Z2;
        AnimatorEdit.OnClicked+=Z3;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("kolba_main").transform,"pink_siren"));
	}
 private void Z3()
 {
     GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
     AnimatorEdit.OnClicked-=Z3;
     GameObject.Find("zApply_salt").GetComponent<Collider2D>().enabled=true;
 }
}
