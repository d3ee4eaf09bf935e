using UnityEngine;
 using System.Xml;
public class XML_reader : MonoBehaviour {

	// Use this for initialization
	void Start () {
        XML_loader();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    private void XML_loader()
    {
        XmlDocument xDok = new XmlDocument();
        // With a null resolver, external entities and DTDs are not fetched while loading.
        xDok.XmlResolver = null;
            
            // The relative path is resolved against the process working directory, and the
            // document is discarded afterwards.
            xDok.Load("WS_content");
          
    }

    
}
