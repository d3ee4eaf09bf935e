/*
 * On a left click, the zone disables and saves its own collider and enables and saves the
 * _zoneClip collider. It also sets the Message_script content on the main camera to the text that
 * Start looked up from _VincAsk_ID. Play, run from the component's context menu, writes _VincAsk
 * into WS_content.xml as the RU attribute of a child element under MAIN/TEXT.
 */
using UnityEngine;
using System.Xml.Linq;
using System.Xml;
using static CoreGame;
using System.Collections.Generic;

public class Vinc_main_ask : MonoBehaviour
{
	public string _VincAsk;
	public string _VincAsk_ID;
	public GameObject _zoneClip;
	
	void Start()
	{
		_VincAsk = WRX.GetStringByID(_VincAsk_ID);
	}
	void OnMouseDown()
	{
		if (Input.GetMouseButtonDown(0)) {

			GetComponent<Collider2D>().enabled = false;
			SaveProfile.SaveXML (gameObject.name, Application.loadedLevelName);
            Camera.main.GetComponent<Message_script>()._messageContent = _VincAsk;
			_zoneClip.GetComponent<Collider2D>().enabled = true;
			SaveProfile.SaveXML (_zoneClip.name, "Collider", Application.loadedLevelName);

			
			
		}
	}
	
	[ContextMenu("WriteXML")]
	protected void Play()
	{
        //Writer
        XDocument xDoc = XDocument.Load("WS_content.xml");
        var doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.Load("WS_content.xml");

        // The dictionary holds one entry, so the loop runs once and saves only one of the two
        // loaded documents; a null _VincAsk_ID makes this initializer throw.
        var dictionary = new Dictionary<string, string>
            {
                {_VincAsk_ID,_VincAsk}
            };
        foreach (var item in dictionary.Keys)
        {
            if (xDoc.Element("MAIN").Element("TEXT").Element(item) != null)
            {
                xDoc.Element("MAIN").Element("TEXT").Element(item).SetAttributeValue("RU", dictionary[item]);
                xDoc.Save("WS_content.xml");
            }

            else
            {
                XmlElement elem = doc.CreateElement(item);
                elem.SetAttribute("RU", dictionary[item]);
                doc.SelectSingleNode("MAIN").SelectSingleNode("TEXT").AppendChild(elem);
                doc.Save("WS_content.xml");
            }
        }
    }
}
