/*
 * Accepts either ico_spiderpoison or ico_plantpoison on a left click, with localized messages for
 * an empty hand or a wrong item. Either accepted item hides its own hint object, saves progress,
 * empties the slot and plays an animation on its own object. Z1 or Z2 then plays the shared pink
 * animation on kolba_main and hands over to Z3, which releases FullBlock and enables
 * zApply_poison2.
 */
using UnityEngine;

public class kp_poison12 : MonoBehaviour {
	public string _askText;
	public string _askText_ID;
	public string _notText;
	public string _notText_ID;
	/// <summary>
	/// These fields are public, so a value set in the inspector replaces these defaults.
	/// </summary>
	public string _itemName="ico_spiderpoison";
	public string _itemName1="ico_plantpoison";
	// Use this for initialization
	void Start () {
		// This overwrites whatever text the inspector held with the string looked up by its ID.
		_askText=CoreGame.WRX.GetStringByID(_askText_ID);
		_notText=CoreGame.WRX.GetStringByID(_notText_ID);
	}
	
	void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Checked in order: empty hand, then _itemName, then _itemName1. For example, holding
            // ico_plantpoison misses the first two and takes the second item branch.
            if (CoreGame.player.itemInHand == string.Empty)
            {
                Camera.main.GetComponent<Message_script>()._messageContent=_askText;
            }
            else
            if (CoreGame.player.itemInHand == _itemName)
            {
                // Disabling this collider after one accepted item means the other poison is never
                // accepted here.
                GetComponent<Collider2D>().enabled = false;
                CoreGame.SaveProfile.SaveXML(this.gameObject.name, Application.loadedLevelName);
                GameObject.Find("obj_hint_spider").SetActive(false);
                CoreGame.SaveProfile.SaveXML("obj_hint_spider", Application.loadedLevelName);
                CoreGame.SaveProfile.SaveXML("zApply_poison2", "Collider", Application.loadedLevelName);
                GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
                GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
                AnimatorEdit.OnClicked+=Z1;
                StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("kolba_chernui_yad_anim").transform,"add_cherniy_kolb"));
                CoreGame.SaveProfile.SaveAnimationState("kolba_main", "state_pink", Application.loadedLevelName);
                
            }
            else
            if (CoreGame.player.itemInHand == _itemName1)
            {
                GetComponent<Collider2D>().enabled = false;
                CoreGame.SaveProfile.SaveXML(this.gameObject.name, Application.loadedLevelName);
                GameObject.Find("obj_hint_plant").SetActive(false);
                CoreGame.SaveProfile.SaveXML("obj_hint_plant", Application.loadedLevelName);
                CoreGame.SaveProfile.SaveXML("zApply_poison2", "Collider", Application.loadedLevelName);
                GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
                GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
                AnimatorEdit.OnClicked+=Z2;
                StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("kolba_zeleniy_yad").transform,"add_zelenhiy_yad"));
                CoreGame.SaveProfile.SaveAnimationState("kolba_main", "state_pink", Application.loadedLevelName);
                
            }
            else
            {
                // A wrong item goes back via GoHome and _notText is shown; nothing is saved and
                // the collider stays on.
                StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
                Camera.main.GetComponent<Message_script>()._messageContent=_notText;
            }
        }
	}

    private void Z1()
    {
        AnimatorEdit.OnClicked-=Z1;
        AnimatorEdit.OnClicked+=Z3;
		// Z1 and Z2 differ only in which handler they detach, so both routes end in the same pink
		// animation and Z3.
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("kolba_main").transform,"pink"));
	}
  
    private void Z2()
    {
        AnimatorEdit.OnClicked-=Z2;
        AnimatorEdit.OnClicked+=Z3;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("kolba_main").transform,"pink"));
	}
 private void Z3()
 {
     GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
     AnimatorEdit.OnClicked-=Z3;
     GameObject.Find("zApply_poison2").GetComponent<Collider2D>().enabled=true;
 }
}
