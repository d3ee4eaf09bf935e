/*
 * Shows a text looked up by ID when the object is clicked with an empty hand; otherwise it sends
 * the held item's inventory slot back through GoHome.
 */
using UnityEngine;

public class Click_luk : MonoBehaviour {

    public string _LukAsk;
    public string _LukAsk_ID;


	void Start () 
    {
        _LukAsk = CoreGame.WRX.GetStringByID(_LukAsk_ID);
	}

    void OnMouseDown()
    {
        if (CoreGame.player.itemInHand == string.Empty)
        {
            Camera.main.GetComponent<Message_script>()._messageContent = _LukAsk;
        }
        else
        {
            StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
        }
    }

}
