/*
 * Click handler for a character that, while the GlobalConstant diary or map flag is unset, shows a
 * message naming what is missing, checking the diary before the map. Once both flags are set it
 * completes the step instead. The message texts are looked up from their IDs in Start.
 */
using UnityEngine;

public class Bratavan_sent_diary : MonoBehaviour
{
    public string _Bratavan_diary;
    public string _Bratavan_map;
    public string _Vinc_diary_ID;
    public string _map_ID;
    // Use this for initialization
    void Start()
    {
        _Bratavan_diary = CoreGame.WRX.GetStringByID(_Vinc_diary_ID);
        _Bratavan_map = CoreGame.WRX.GetStringByID(_map_ID);
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (GlobalConstant._dairyYep == false)
            {
               Camera.main.GetComponent<Message_script>()._messageContent = _Bratavan_diary;
             }
            else
                if (GlobalConstant._mapYep == false)
            {
                Camera.main.GetComponent<Message_script>()._messageContent = _Bratavan_map;
            }

            // When both flags are set, tutorial 6 is hidden and tutorial 7 is enabled; any
            // exception here, such as one from a missing object, is ignored.
            if(GlobalConstant._dairyYep&& GlobalConstant._mapYep)

            {
                    try{
                GameObject.Find("Tutorial_6").GetComponent<MainTutorial>().ShowTutorial = false;
                GameObject.Find("Tutorial_6").SetActive(false);
                GameObject.Find("Tutorial_7").GetComponent<MainTutorial>().ShowTutorial = true;
                    }
                    catch{
                        
                    }
            }

            if (GlobalConstant._dairyYep == true && GlobalConstant._mapYep == true)
            {

                // Hides the character and saves it as disabled for this scene, then lets its
                // Dialog run.
                GameObject.Find("vinsent").SetActive(false);
                CoreGame.SaveProfile.SaveXML("vinsent", "EnabledOff", Application.loadedLevelName);
                GetComponent<Dialog>().Ready = true;

        }
               

        }
    }
}
