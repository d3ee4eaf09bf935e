/*
 * Start resolves the _BogAsk text from _BogAsk_ID through WRX. A left-button click then writes it
 * into the main camera's Message_script.
 */
using UnityEngine;
using static CoreGame;

public class Click_bog:MonoBehaviour
{
    public string _BogAsk;
    public string _BogAsk_ID;
    

    void Start()
    {

        _BogAsk = WRX.GetStringByID(_BogAsk_ID);
    }

    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Camera.main.GetComponent<Message_script>()._messageContent = _BogAsk;
        }

    }
}
