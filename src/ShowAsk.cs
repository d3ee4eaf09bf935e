/*
 * At start, replaces id_ask with its localized string; on click, puts that text into the main
 * camera's Message_script.
 */
using UnityEngine;

public class ShowAsk : MonoBehaviour
{
    public string id_ask;
    void Start()
    {
        id_ask = CoreGame.WRX.GetStringByID(id_ask);
    }

    public void OnMouseDown()
    {
        Camera.main.GetComponent<Message_script>()._messageContent = id_ask;
    }

}
