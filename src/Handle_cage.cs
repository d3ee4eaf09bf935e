/*
 * Two-step interaction: the first use of ico_cagehandle consumes the item, plays set_handle and,
 * through Z1, clears _cond1; after that an empty-hand click plays open, and Z2 destroys this
 * object and fenix_block and swaps the a02_cage_closed sprite for a02_cage_open. Each step saves
 * its result to the profile, and FullBlock stays enabled while an animation is pending.
 */
using UnityEngine;

public class Handle_cage : MonoBehaviour {
	//Фразы при клике на дверь до взятия ручки, со взятой ручкой
 	public string _askCageHandle;
	public string _askCageHandle_ID;

	public string _notCageHandle;
    public string _notCageHandle_ID;

    /// <summary>
    /// cond1 starts true and only Z1 sets it false; the value is also saved through SaveParam under
    /// the property name _cond1.
    /// </summary>
    public bool cond1 = true;
    public bool _cond1 { get { return cond1; } set { cond1 = value; } }
	//Название предмета
    public string _itemName = "ico_cagehandle";
	void Start() {
		_askCageHandle = CoreGame.WRX.GetStringByID(_askCageHandle_ID);
		_notCageHandle = CoreGame.WRX.GetStringByID(_notCageHandle_ID);
	}
	void OnMouseDown() {
		if(!Input.GetMouseButtonDown(0)) return;

		if(CoreGame.player.itemInHand == string.Empty) {
            // While _cond1 is true an empty hand only shows the hint; once it is false, the same
            // click plays the open animation instead.
            if(_cond1) Camera.main.GetComponent<Message_script>()._messageContent = _askCageHandle;
            else 
            {
                // анимация, которая открывает клетку
                GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
                AnimatorEdit.OnClicked += Z2;
                StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("fenix0").transform, "open"));
                CoreGame.SaveProfile.SaveAnimationState("fenix0", "v_kletke_pusto", Application.loadedLevelName);
            }
		} else if(CoreGame.player.itemInHand == _itemName) {
			GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
			// анимация, которая вставляет ручку на одно место
            GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
            AnimatorEdit.OnClicked += Z1;
            StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("fenix0").transform, "set_handle"));
            CoreGame.SaveProfile.SaveAnimationState("fenix0", "ruchka_na_meste", Application.loadedLevelName);
		}
        else
        {
            StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
		    Camera.main.GetComponent<Message_script>()._messageContent = _notCageHandle;
		}
	}
    void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        // Both the saved value and the field change happen in Z1 rather than on click, so _cond1
        // stays true until the set_handle callback runs.
        CoreGame.SaveProfile.SaveParam("p02_cagehandledoor", "Handle_cage", "_cond1", false, Application.loadedLevelName);
        _cond1 = false;
    }
    void Z2()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z2;
        // Destroy takes effect at the end of the frame, so the rest of Z2 still runs after this
        // call.
        Destroy(this.gameObject);
        Destroy(GameObject.Find("fenix_block"));
        CoreGame.SaveProfile.SaveXML("p02_cagehandledoor", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("fenix_block", Application.loadedLevelName);

        GameObject.Find("a02_cage_closed").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("a02_cage_open").GetComponent<SpriteRenderer>().enabled = true;
        CoreGame.SaveProfile.SaveXML("a02_cage_closed", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("a02_cage_open", "SpriteOn", Application.loadedLevelName);
    }
}
