/*
 * Drives the hidden-object panel. FakeStart finds nine label pairs (pos_N with shadow pos_N_t,
 * each following p_N) and loads the item list from the profile, or builds it from objects tagged
 * HOG_ plus Type_HOG. Only the first elements entries are shown. Rewrite removes or decrements a
 * found item, pulls the tenth entry into a freed slot, saves the list and redraws. UpdateItems
 * colours each label from pickItemHog.NewColorRefact, and MoveUP and MoveDown slide the panel as
 * the map or diary opens and closes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GUIHog : MonoBehaviour {
	public string HOG_name;
	public string Scenes_name;
	public string Gift;
	public string Gift_uncollect;
	public string Gift_Collect;
	public int Gift_count;
	public delegate void CompleteHog();
	
	public string nameHintObject;
	public bool HintState;
	public bool HintReady;
	public string HintScenes;
	public string zone_name;
	public int indexHint;
	
	public string Type_HOG;
	
	//HUD
	List<GUIText> posLabels = new List<GUIText>();
	/// <summary>
	/// Together with posLabels above and pLabels below, these form parallel lists indexed by slot 0
	/// to 8: label, its shadow, and the scene anchor the label follows.
	/// </summary>
	List<GUIText> posLabelsShadow = new List<GUIText>();
	List<Transform> pLabels = new List<Transform>();
	
	Vector3 scale;
	
	Vector3 topPosPanel = new Vector3();
	Vector3 downPosPanel = new Vector3();
	/// <summary>
	/// MoveUP sets this true and MoveDown sets it false; each loop checks it, so starting one stops
	/// the other.
	/// </summary>
	bool up = true;	
	
	public class HogItem {
		public string name;
		public int CountItem = 0;
		public string id;
		
		/// <summary>
		/// The first argument becomes id and the second becomes name, so new HogItem(tag.name,
		/// text) stores the object name as id.
		/// </summary>
		public HogItem(string n, string i) {
			name = i;
			id = n;
		}
		
		public HogItem(string n, string i, int count) {
			name = i;
			id = n;
			CountItem = count;
		}
	}
	
	public List<HogItem> nameItems = new List<HogItem>();
	/// <summary>
	/// Static, so the value outlives the scene; FakeStart's three branches always end at the
	/// smaller of the list size and 9, e.g. 12 items show 9 and 4 items show 4.
	/// </summary>
	static int elements = 0;
	
	public void Start () {
	}
	
	public void FakeStart() {
		topPosPanel = GameObject.Find("inventory_hog").transform.position;
		downPosPanel = new Vector3(topPosPanel.x, topPosPanel.y - 0.7f, topPosPanel.z);
		
		posLabels.Clear();
		posLabelsShadow.Clear();
		pLabels.Clear();
		// The handlers are anonymous, so the cheat path drops them by setting the events to null.
		OpenMap.OpenEvent += delegate {
			StartCoroutine("MoveDown");
		};
		CloseMap.CloseEvent += delegate {
			StartCoroutine("MoveUP");
		};
		OpenDiary.OpenEvent += delegate {
			StartCoroutine("MoveDown");
		};
		CloseDiary.CloseEvent += delegate {
			StartCoroutine("MoveUP");
		};
		
		scale.x = (float)Screen.width/1366f;
		scale.y = (float)Screen.height/768f;
		scale.z = 1;
		Font font = Resources.Load<Font>("Fonts/ArnoPro-Display_0");
		for(int i = 1; i < 10; i++) {
			pLabels.Add(GameObject.Find("p_" + i).transform);
			GameObject guitext = GameObject.Find("pos_" + i);
			GameObject guitextShadow = GameObject.Find("pos_" + i + "_t");
			// Converts the label object's world position into 0 to 1 viewport coordinates, which
			// GUIText positions use; the shadow sits at z -0.01, so it draws behind.
			Vector3 oldPos = Camera.main.WorldToScreenPoint(guitext.transform.position);
			guitext.GetComponent<GUIText>().text = " ";
			guitext.GetComponent<GUIText>().font = font;
			// Size 20 is for a 1366-wide layout; at 1920 width it becomes 28.
			guitext.GetComponent<GUIText>().fontSize = (int)(20*scale.x);
			guitextShadow.GetComponent<GUIText>().font = font;
			guitextShadow.GetComponent<GUIText>().fontSize = (int)(20*scale.x);
			guitext.GetComponent<GUIText>().color = new Color(1,1,0.68f,1);
			guitext.transform.position = new Vector3(oldPos.x*1/Screen.width, oldPos.y*1/Screen.height,0);
			guitextShadow.transform.position = new Vector3(oldPos.x*1/Screen.width, oldPos.y*1/Screen.height,-0.01f);
			
			posLabels.Add(guitext.GetComponent<GUIText>());
			posLabelsShadow.Add(guitextShadow.GetComponent<GUIText>());
		}
		StartCoroutine(AlphaText());
		
		// A saved list takes priority over the tagged objects, so a resumed scene keeps the items
		// already removed.
		if (CoreGame.SaveProfile.LoadTextHog(Camera.main.GetComponent<GUIHog>().Type_HOG +"_"+ Application.loadedLevelName) != null) {
			nameItems = CoreGame.SaveProfile.LoadTextHog(Camera.main.GetComponent<GUIHog>().Type_HOG +"_"+ Application.loadedLevelName);
		} else {
			foreach(GameObject tag in GameObject.FindGameObjectsWithTag("HOG_" + Type_HOG)) {
				// A literal backslash-n in the item text becomes a real newline.
				nameItems.Add(new HogItem(tag.name, CoreGame.WRX.GetNameItemsHOG(HOG_name, tag.name).Replace(@"\n","\n"), CoreGame.WRX.GetCountItemsHOG(HOG_name, tag.name)));
			}
		}
	
		if (nameItems.Count < elements) {
			elements = nameItems.Count;
		} else if (nameItems.Count > 9) {
			elements = 9;
		} else {
			elements = nameItems.Count;
		}
		
		Rewrite(string.Empty);
	}
	
	IEnumerator AlphaText() {
		// Fades labels and shadows in over half a second, with alpha rising by 2 per second, then
		// colours them through UpdateItems.
		for(float i = 0; i < 1.0f;) {
			i += Time.deltaTime * 2;
			foreach(GUIText gt in posLabels) {
				gt.color = new Color(gt.color.r, gt.color.g, gt.color.b,i);;
			}
			foreach(GUIText gt in posLabelsShadow) {
				gt.color = new Color(gt.color.r, gt.color.g, gt.color.b,i);;
			}
			yield return null;
		}
		UpdateItems();
	}
	
	public IEnumerator MoveUP() {
		up = true;
		GameObject g = GameObject.Find("inventory_hog");
		// Each frame, moves the panel toward the top at 2 units per second and re-projects the
		// nine labels onto their anchors.
		while(g.transform.position.y < topPosPanel.y && up) {
			g.transform.position = Vector3.MoveTowards(g.transform.position, topPosPanel, 2 * Time.deltaTime);
			
			for(int i = 0; i < 9; i++) {
				Vector3 oldPos = Camera.main.WorldToScreenPoint(pLabels[i].position);
				posLabels[i].transform.position = new Vector3(oldPos.x*1/Screen.width, oldPos.y*1/Screen.height,0);
				posLabelsShadow[i].transform.position = new Vector3(oldPos.x*1/Screen.width, oldPos.y*1/Screen.height,-0.01f);
			}
			yield return null;
		}
	}
	
	public IEnumerator MoveDown() {
		up = false;
		GameObject g = GameObject.Find("inventory_hog");
		while(g.transform.position.y > downPosPanel.y && !up) {
			// Mirrors MoveUP toward downPosPanel, which is 0.7 units below the top position.
			g.transform.position = Vector3.MoveTowards(g.transform.position, downPosPanel, 2 * Time.deltaTime);
			
			for(int i = 0; i < 9; i++) {
				Vector3 oldPos = Camera.main.WorldToScreenPoint(pLabels[i].position);
				posLabels[i].transform.position = new Vector3(oldPos.x*1/Screen.width, oldPos.y*1/Screen.height,0);
				posLabelsShadow[i].transform.position = new Vector3(oldPos.x*1/Screen.width, oldPos.y*1/Screen.height,-0.01f);
			}
			yield return null;
		}
	}
	
	public IEnumerator AlphaTextExit() {
		// Fades only the main labels; the shadows keep their alpha.
		for(float i = 1; i > 0;) {
			i -= Time.deltaTime * 2;
			foreach(GUIText gt in posLabels) {
				gt.color = new Color(gt.color.r, gt.color.g, gt.color.b,i);;
			}
			yield return null;
		}
	}
	
	void Update() {
		// With cheats on, P completes the scene. It drops the held item, replaces FindHint,
		// publishes gift and hint data through GlobalConstant, saves the zone as Second or Delete,
		// clears the saved list and loads Scenes_name.
		if (GameConfig.Cheats && Input.GetKeyDown("p") && Application.loadedLevelName == HOG_name) {
			if (CoreGame.player.itemInHand != string.Empty) CoreGame.player.itemInHand = string.Empty;
			GameObject hourglass = GameObject.Find("GUI_hourglass");
			foreach(FindHint go in hourglass.GetComponents<FindHint>()) {
				Destroy(go);
			}
			
			hourglass.gameObject.AddComponent<FindHint>();
			
			GUI_Panel.gp.ShowPanel();
			GlobalConstant.nameItemGetHOG = Gift;
			GlobalConstant.nameHOGcollect = Gift_Collect;
			GlobalConstant.nameHOGuncollect= Gift_uncollect;
			GlobalConstant.countHOGitems = Gift_count;
			GlobalConstant.nameActiveHint = nameHintObject;
			GlobalConstant.HintReady = HintReady;
			GlobalConstant.HintState = HintState;
			GlobalConstant.scenaHint = HintScenes;
			GlobalConstant.indexHint = indexHint;
			CoreGame.SaveProfile.SaveHint(zone_name, false, false, 0, Scenes_name.ToString());
			
			if (Type_HOG == "First") {
				CoreGame.SaveProfile.SaveXML(zone_name, "Second", Scenes_name.ToString());
			} else {
				CoreGame.SaveProfile.SaveXML(Camera.main.GetComponent<GUIHog>().zone_name, "Delete", Scenes_name.ToString());
			}
			CoreGame.SaveProfile.SaveXML(Camera.main.GetComponent<GUIHog>().zone_name, "ColliderOff", Scenes_name.ToString());
			
			CoreGame.SaveProfile.SaveXML("hog_selected_cube1", "EmmisionOff", Scenes_name.ToString());
			CoreGame.SaveProfile.SaveAnimationState("hog", "hog_off", Scenes_name.ToString());
			Destroy(Camera.main.GetComponent<GUIHog>());
			CoreGame.SaveProfile.RemoveSaveHog(Application.loadedLevelName);
			OpenMap.OpenEvent = null;
			CloseMap.CloseEvent = null;
			CloseDiary.CloseEvent = null;
			OpenDiary.OpenEvent = null;
			GameObject.Find("Blockirator").GetComponent<PolygonCollider2D>().enabled = false;
			Application.LoadLevel(Scenes_name);
		}
		
		// Recomputes the scale and font sizes only when the screen width changes.
		if (Screen.width/1366f != scale.x) {
			scale.x = (float)Screen.width/1366f;
			scale.y = (float)Screen.height/768f;
			
			for(int i = 0; i < posLabels.Count; i++) {
				posLabels[i].fontSize = (int)(20*scale.x);
				posLabelsShadow[i].fontSize = (int)(20*scale.x);
			}
		}
	}
	
	public bool Contains(string id) {
		// Only visible slots are searched, so an item waiting beyond slot elements does not match
		// yet.
		for(int i = 0; i < elements; i++) {
			if (nameItems[i].id == id) {
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Returns true once every name is blank, and also for an empty list; the saved list is then
	/// cleared by saving null.
	/// </summary>
	public bool CheckList() {
		foreach(HogItem study in nameItems) {
			if (study.name != string.Empty) return false;
		}
		CoreGame.SaveProfile.SavePositionTextHOG(null, Camera.main.GetComponent<GUIHog>().Type_HOG +"_"+ Application.loadedLevelName);
		return true;
	}
	
	public void Rewrite(string id) {
		for(int i = 0; i < elements; i++) {
			// A count below 2 means this is the last one. With more items than slots (so elements
			// is 9), index 9, the first hidden entry, fills the slot and is removed; otherwise the
			// name is blanked. A higher count just drops, e.g. 3 to 2.
			if (nameItems[i].id == id && nameItems[i].CountItem < 2){
				if (nameItems.Count > elements) {
					nameItems[i] = nameItems[9];
					nameItems.RemoveAt(9);
				} else {
					nameItems[i].name = string.Empty;
				}
				
			} else if (nameItems[i].id == id) {
				nameItems[i].CountItem--;
			}
		}
		CoreGame.SaveProfile.SavePositionTextHOG(nameItems, Camera.main.GetComponent<GUIHog>().Type_HOG +"_"+ Application.loadedLevelName);
		
		// Counts above 1 are shown in brackets, e.g. "Key (3)".
		for(int i = 0; i < elements; i++) {
			if (nameItems[i].CountItem > 1) {
				posLabels[i].text = nameItems[i].name + " (" + nameItems[i].CountItem + ")";
				posLabelsShadow[i].text = nameItems[i].name + " (" + nameItems[i].CountItem + ")";
			} else {
				posLabels[i].text = nameItems[i].name;
				posLabelsShadow[i].text = nameItems[i].name;
			}
			
		}
		// Flags each pickItemHog whose NameItemsDelete now sits in a visible slot as InPanel;
		// ApplyItem and MassApply show their prompt only when this is set.
		foreach(pickItemHog item in FindObjectsOfType<pickItemHog>()) {
			if (!item.InPanel && Camera.main.GetComponent<GUIHog>().Contains(item.NameItemsDelete)){
				item.InPanel = true;
			}
		}
		
		UpdateItems();
	}
	
	public void UpdateItems() {
		// A label becomes yellowish when Ready and blue otherwise. Items with a count need every
		// matching pickItemHog to return true from NewColorRefact; otherwise the object named id
		// decides. Exceptions leave that label's colour unchanged.
		for(int i = 0; i < elements; i++) {
			try {
				bool Ready = true;
				if (nameItems[i].CountItem > 0 ) {
					foreach(pickItemHog item in FindObjectsOfType<pickItemHog>()) {
						if (item.NameItemsDelete == nameItems[i].id) {
							if (!item.NewColorRefact()) {
								Ready = false;
								break;
							}
						}
					}
				} else {
					Ready = GameObject.Find(nameItems[i].id).GetComponent<pickItemHog>().NewColorRefact();
				}
				if(Ready) {
					posLabels[i].color = new Color(1,1,0.68f,1);
				} else {
					posLabels[i].color = new Color(0.12f,0.75f,1,1);
				}
				
			} catch {
			}
		}
	}
	
	/// <summary>
	/// Builds the text Rewrite would draw for id, finds the slot showing it and converts that
	/// viewport position to world space; if no slot matches, it returns the zero vector.
	/// </summary>
	public Vector3 GetPositionGuiText(string id) {
		string name = string.Empty;
		for(int i = 0; i < elements; i++) {
			if (nameItems[i].id == id && nameItems[i].CountItem < 2){
				name = nameItems[i].name;
				break;
			}else if (nameItems[i].id == id){
				name = nameItems[i].name + " (" + nameItems[i].CountItem + ")";
				break;
			}
		}
		for(int i = 0; i < elements; i++) {
			if (posLabels[i].text == name) {
				Vector3 worldPos2 = new Vector3(posLabels[i].transform.position.x*Screen.width, posLabels[i].transform.position.y*Screen.height, 0);
                return Camera.main.ScreenToWorldPoint(worldPos2);
			}
		}
		return new Vector3 ();
	}
}
