/*
 * Collects a finished hidden object into the HOG panel. A click while InPanel, Ready and
 * ShowObject hold and the KP check passes spawns a mover effect that flies to this item's text in
 * GUIHog, hides this object and its list, and fires Pick once. When the effect's animation ends,
 * CompliteWay saves the result and crosses the name off. It then either destroys this object after
 * two frames or, if the list is complete, runs WaitCloseKP, which saves the zone's outcome and
 * loads Scenes_name. The static CountMove keeps inventory_hog unclickable while flights are in
 * progress.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class pickItemHog : MonoBehaviour
{
	public string _askHOG, _askHOG_ID;
	public bool ready, showObject, kp, inPanel;
	public List<GameObject> list;
	/// <summary>
	/// Shared by every instance: the number of mover effects still flying; inventory_hog's collider
	/// comes back on only when this returns to 0.
	/// </summary>
	public static int CountMove = 0;
	private GameObject effect;
	public string NameItemsDelete;
	public WindowPickItem.CloseMove Pick;

	public bool Ready
	{
		get { return ready; }
		set { ready = value; }
	}

	public bool ShowObject
	{
		get { return showObject; }
		set { showObject = value; }
	}
	
	public bool KP
	{
		get { return kp; }
		set { kp = value; }
	}

	public bool InPanel
	{
		get { return inPanel; }
		set { inPanel = value; }
	}

	void Start()
	{
		_askHOG = CoreGame.WRX.GetStringByID(_askHOG_ID);
	}

	public void OnMouseDown()
	{
		// An item that is not yet ready only shows the ask message, and only when that text is not
		// empty.
		if ((InPanel == true) && (Ready == false) && (ShowObject == true) && (_askHOG != string.Empty))
		{
			Camera.main.GetComponent<Message_script>()._messageContent = _askHOG;
		}

		if (InPanel && Ready && ShowObject && CheckKP())
		{
			Vector3 pos = new Vector3(transform.position.x, transform.position.y, -9.5f);
			effect = (GameObject)Instantiate(Resources.Load("Prefab/mover_hog_Inv"), pos, Quaternion.identity);
			GetComponent<HintInScene>().SetActive(true, true);
			AnimationObject ao = effect.AddComponent<AnimationObject>();
			effect.GetComponent<AudioSource>().volume = MenuOptions.MO.vol_2;
			ao.Delete = false;
			// CompliteWay runs when hint_in_panel finishes, and it destroys the effect itself.
			ao.FinishAnim += CompliteWay;
			ao.PlayAnimation("hint_in_panel");
			// Turning the collider off stops a second click from starting another flight for the
			// same item.
			GetComponent<Collider2D>().enabled = false;
			Vector3 posGUITextHOG = Camera.main.GetComponent<GUIHog>().GetPositionGuiText(NameItemsDelete);
			iTween.MoveTo(effect.gameObject, iTween.Hash("x", posGUITextHOG.x, "y", posGUITextHOG.y, "time", 1f, "easetype", iTween.EaseType.linear));
			CountMove++;
			GameObject.Find("inventory_hog").GetComponent<Collider2D>().enabled = false;
			foreach (SpriteRenderer SR in GetComponentsInChildren<SpriteRenderer>())
			{
				SR.enabled = false;
			}
			if(Pick!=null)
			{
				Pick();
				Pick=null;
			}
			foreach (GameObject item in list)
			{
				item.SetActive(false);
			}
		}
	}

	void CompliteWay()
	{
		// Runs before Rewrite, setting InPanel on every pickItemHog whose name GUIHog contains.
		CheckInPanel();
		GetComponent<HintInScene>().SetActive(false, false);
		foreach (GameObject item in list)
		{
			// Each linked object is saved as EnabledOff under the HOG key, so it stays hidden when
			// the scene reloads.
			CoreGame.SaveProfile.SaveXML(item.name, "EnabledOff", Camera.main.GetComponent<GUIHog>().Type_HOG + "_" + Application.loadedLevelName);
		}
		Camera.main.GetComponent<GUIHog>().Rewrite(NameItemsDelete);
		CoreGame.SaveProfile.SaveXML(transform.name, Camera.main.GetComponent<GUIHog>().Type_HOG + "_" + Application.loadedLevelName);
		// When the list is complete, CountMove is zeroed and inventory_hog stays disabled.
		// Otherwise this flight is counted off, and the last one to land re-enables it: with two
		// in flight, the first landing leaves 1 and the second leaves 0.
		if (Camera.main.GetComponent<GUIHog>().CheckList())
		{
			CountMove = 0;
			StartCoroutine("WaitCloseKP");
		}
		else
		{
			CountMove--;
			if (CountMove == 0)
			{
				GameObject.Find("inventory_hog").GetComponent<Collider2D>().enabled = true;
			}
			StartCoroutine("waitFrame");
		}
		Destroy(effect.gameObject);
	}

	public bool ColorInPanel()
	{
		if (ShowObject && InPanel && CheckKP() && Ready == true)
		{
			return true;
		}
		return false;
	}

	public bool CheckHint()
	{
		if (ShowObject && InPanel && CheckKP())
		{
			return true;
		}
		return false;
	}

	public bool NewColorRefact()
	{
		// For KP items this only asks whether some KP is open, not whether it is the one holding
		// this item, unlike CheckKP.
		if (((KP == false) || ((GlobalConstant._KPopened == true) && (KP == true))))
		{
			if ((ShowObject == true) && (InPanel == true) && (Ready == true))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// True when no KP is open and the hint is not a KP one; otherwise true only if this object is
	/// among the current KP's pickItemHog children, and false when no KP is current.
	/// </summary>
	bool CheckKP()
	{
		if (GlobalConstant._KPopened == false && GetComponent<HintInScene>().KP == false)
		{
			return true;
		}
		else if (KP_action.currKP != null)
		{
			foreach (pickItemHog HOG in KP_action.currKP.KP.GetComponentsInChildren<pickItemHog>())
			{
				if (HOG == this)
				{
					return true;
				}
			}
			return false;
		}
		else
		{
			return false;
		}
	}

	IEnumerator WaitCloseKP()
	{
		// Any opened KP is closed first, and the fade waits until currentOpenedKP becomes null.
		if (GlobalConstant.currentOpenedKP != null)
		{
			StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, false));
		}
		while (GlobalConstant.currentOpenedKP != null)
		{
			yield return null;
		}

		SpriteRenderer sr = GameObject.Find("FullBlock").GetComponent<SpriteRenderer>();
		float i = 0f;
		// FullBlock fades in from transparent at 2 per second, taking about half a second.
		while (i < 1f)
		{
			i += Time.deltaTime * 2;
			sr.color = new Color(i, i, i, i);
			yield return null;
		}
		GameObject hint = GameObject.Find("GUI_hourglass");
		// Replaces every FindHint on the hourglass with one fresh instance.
		foreach (FindHint item in hint.GetComponents<FindHint>())
		{
			Destroy(item);
		}
		hint.gameObject.AddComponent<FindHint>();

		OpenMap.OpenEvent = null;
		CloseMap.CloseEvent = null;
		CloseDiary.CloseEvent = null;
		OpenDiary.OpenEvent = null;
		GUI_Panel.gp.ShowPanel();
		GUIHog data = Camera.main.GetComponent<GUIHog>();
		// Gift and hint data are copied into static GlobalConstant fields because GUIHog is
		// destroyed below, and statics outlive LoadLevel.
		GlobalConstant.nameItemGetHOG = data.Gift;
		GlobalConstant.nameHOGcollect = data.Gift_Collect;
		GlobalConstant.nameHOGuncollect = data.Gift_uncollect;
		GlobalConstant.countHOGitems = data.Gift_count;
		GlobalConstant.nameActiveHint = data.nameHintObject;
		GlobalConstant.HintReady = data.HintReady;
		GlobalConstant.HintState = data.HintState;
		GlobalConstant.scenaHint = data.HintScenes;
		GlobalConstant.indexHint = data.indexHint;
		// A First-type HOG marks its zone Second and any other type marks it Delete; in both cases
		// the zone's collider is saved off and its hint cleared, under Scenes_name.
		if (data.Type_HOG == "First")
		{
			CoreGame.SaveProfile.SaveXML(Camera.main.GetComponent<GUIHog>().zone_name, "Second", data.Scenes_name.ToString());
		}
		else
		{
			CoreGame.SaveProfile.SaveXML(Camera.main.GetComponent<GUIHog>().zone_name, "Delete", data.Scenes_name.ToString());
		}
		CoreGame.SaveProfile.SaveXML(Camera.main.GetComponent<GUIHog>().zone_name, "ColliderOff", data.Scenes_name.ToString());
		CoreGame.SaveProfile.SaveHint(Camera.main.GetComponent<GUIHog>().zone_name, false, false, 0, data.Scenes_name.ToString());
        CoreGame.SaveProfile.SaveAnimationState("hog", "hog_off", data.Scenes_name.ToString());

		// The level's in-progress HOG save is dropped before leaving.
		CoreGame.SaveProfile.RemoveSaveHog(Application.loadedLevelName);
		Debug.Log(data.Scenes_name);
		Destroy(Camera.main.GetComponent<GUIHog>());
		GameObject.Find("Blockirator").GetComponent<PolygonCollider2D>().enabled = false;
		Destroy(gameObject);
		Application.LoadLevel(data.Scenes_name);
	}
	IEnumerator waitFrame()
	{
		// Destruction is held back two frames after the effect is removed.
		int i = 0;
		while (i < 2)
		{
			yield return null;
			i++;
		}
		Destroy(gameObject);
	}

	void CheckInPanel()
	{
		foreach (pickItemHog item in Object.FindObjectsOfType(typeof(pickItemHog)))
		{
			if (item.InPanel == false && (Camera.main.GetComponent<GUIHog>().Contains(item.NameItemsDelete)))
			{
				item.InPanel = true;
			}
		}
	}

	/// <summary>
	/// Editor context-menu tool that writes _askHOG as the RU attribute of its ID element under
	/// MAIN/TEXT in WS_content.xml. An existing element is updated through XDocument; otherwise a
	/// new one is appended through XmlDocument. The two are loaded separately, and each saves the
	/// whole file.
	/// </summary>
	[ContextMenu("WriteXML")]
	protected void Play()
	{
		System.Xml.Linq.XDocument xdoc = System.Xml.Linq.XDocument.Load("WS_content.xml");
		System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
		doc.XmlResolver = null;
		doc.Load("WS_content.xml");
		Dictionary<string, string> dic = new Dictionary<string, string>();

		dic.Add(_askHOG_ID, _askHOG);
		
		foreach (string word in dic.Keys)
		{
			// A null result means the ID is absent, which selects the append branch.
			if ((xdoc.Element("MAIN").Element("TEXT").Element(word)) != null)
			{
				xdoc.Element("MAIN").Element("TEXT").Element(word).SetAttributeValue("RU", dic[word]);
				xdoc.Save("WS_content.xml");
			}
			else
			{
				System.Xml.XmlElement newRoom = doc.CreateElement(word);
				newRoom.SetAttribute("RU", dic[word]);
				doc.SelectSingleNode("MAIN").SelectSingleNode("TEXT").AppendChild(newRoom);
				doc.Save("WS_content.xml");
			}
		}
	}
}
