/*
 * Saves a player's progress as an XML save file, and reads localized text and dialog from an XML
 * document. CreateAccountSave sets PathSave, creates the save and dumps folders, and loads the
 * profile's .ws file or creates an empty one. The file is loaded into two trees: reader, which
 * every Save, Load and Remove method walks and edits, and XD, which only the text, icon, HOG and
 * dialog getters query. Each Save method finds or creates a top-level section named by a prefix
 * plus a scene name, updates or appends one child, then writes reader back to the file for
 * Profile.CurrentName. Load methods walk the same sections and push the stored values onto scene
 * objects found by name. Edits made through reader are never applied to XD, so XD keeps the
 * content it had when it was loaded.
 */
using System;
using UnityEngine;
using System.Xml;
using System.IO;
using System.Xml.Linq;
using System.Text;
using System.Collections.Generic;
using static DialogSystem;
using static GUIHog;

/// <summary>
/// Each instance holds its own reader and XD trees. The save methods assume reader already holds a
/// document with a root element, which CreateAccountSave or the path constructor provides.
/// </summary>
public class WriteAndReadXML
{
	/// <summary>
	/// Lookup tree for the getters. No method here writes to it after loading.
	/// </summary>
	public XDocument XD;
	/// <summary>
	/// Folder under the user's application data that holds save and dumps. It is null until
	/// CreateAccountSave runs.
	/// </summary>
	public string PathSave;
	/// <summary>
	/// Editable tree of the save file. Every write method changes it and then saves the whole
	/// document to disk.
	/// </summary>
	public XmlDocument reader = new XmlDocument ();
	public WriteAndReadXML()
	{}
	/// <summary>
	/// Loads the same file twice, into reader and into XD, as separate trees. PathSave is not set
	/// here.
	/// </summary>
	public WriteAndReadXML(string s)
	{
		reader.Load(s);
		XD = XDocument.Load(s);
	}
	/// <summary>
	/// Raised at the end of CreateAccountSave and then cleared, so each handler added runs at most
	/// once.
	/// </summary>
	public delegate void Load();
	public event Load CompleteLoad;
	/// <summary>
	/// Prepares the profile called name: it builds the folder layout, loads the save file or
	/// creates an empty one whose root is head, applies mode and tutorial settings from
	/// PlayerPrefs, and fires CompleteLoad. The save methods depend on PathSave and on reader set
	/// here.
	/// </summary>
	public void CreateAccountSave(string name)
	{
		if (!File.Exists (Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+ "/GarraRen"))
		{
			DirectoryInfo diMT = new DirectoryInfo (Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+ "/GarraRen");
			diMT.Create ();
			DirectoryInfo diWS = new DirectoryInfo (Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+ "/GarraRen/Weeping Skies");
			diWS.Create ();
		}
		PathSave = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+ "/GarraRen/Weeping Skies";
		// DirectoryInfo.Create does nothing when the folder already exists, so these calls are
		// harmless on later runs.
		DirectoryInfo sg = new DirectoryInfo (PathSave + "/save");
		sg.Create ();
		DirectoryInfo dumps = new DirectoryInfo (PathSave + "/dumps");
		dumps.Create ();

		// Set when the file is missing or not valid XML. The error text is logged and appended to
		// the dump file before the file is recreated.
		bool flag = false;
		try
		{
		reader.Load(PathSave+"/save/"+name+".ws");
		XD= XDocument.Load(PathSave+"/save/"+name+".ws");
		}
		catch (System.Exception ex)
		{
			Debug.Log (ex.Message);
			CreateDump ("\n" + ex.Message);
			flag = true;
		}
		if (flag) 
		{
			try
			{
				// Writes a minimal document, an XML declaration plus an empty head element, then
				// reloads both trees from it, so reader has a root for the save methods to append
				// sections to.
				XmlTextWriter textWritter = new XmlTextWriter(PathSave+"/save/"+name+".ws",Encoding.UTF8);
				textWritter.WriteStartDocument ();
				textWritter.WriteStartElement ("head");
				textWritter.WriteEndElement ();
				textWritter.Close ();
				reader.Load (PathSave + "/save/" + name + ".ws");
				XD= XDocument.Load(PathSave+"/save/"+name+".ws");
			}
			catch(System.Exception ex) 
			{
				CreateDump ("\n" + ex.Message);
				Debug.Log (ex.Message);
			}
		}
		// Stored modes 1, 2 and 3 map to Casual, Standart and Expert. Any other value, including 0
		// for a missing key, leaves GlobalConstant.mode unchanged.
		if (PlayerPrefs.GetInt(Profile.CurrentName+"_Mode") == 1) 
		{
			GlobalConstant.mode = GlobalConstant.Mode.Casual;
		}
		if (PlayerPrefs.GetInt(Profile.CurrentName+"_Mode") == 2) 
		{
			GlobalConstant.mode = GlobalConstant.Mode.Standart;
		}
		if (PlayerPrefs.GetInt(Profile.CurrentName+"_Mode") == 3) 
		{
			GlobalConstant.mode = GlobalConstant.Mode.Expert;
		}
		CoreGame.SaveProfile.LoadInventory ();
		// Cleared right after being invoked, so handlers from this load do not fire again on a
		// later call.
		if (CompleteLoad != null) 
		{
			CompleteLoad ();	
			CompleteLoad = null;				
		}
		// The tutorial flag is only touched when the key exists. A stored 1 turns it on and any
		// other value turns it off.
		if (PlayerPrefs.HasKey (Profile.CurrentName + "_Tutor")) 
		{
			if (PlayerPrefs.GetInt (Profile.CurrentName + "_Tutor") == 1) 
			{
				GlobalConstant.Tutorial = true;
			} 
			else 
			{
				GlobalConstant.Tutorial = false;
			}
		}
	}
	/// <summary>
	/// Appends the raw text without adding a newline, so callers prefix their own. The file is
	/// named after Profile.CurrentName, not after the name passed to CreateAccountSave.
	/// </summary>
	public  void CreateDump(string error)
	{
		File.AppendAllText (PathSave + "/dumps/dump_" + Profile.CurrentName + ".ws",error);
	}
	/// <summary>
	/// Deleting the file first makes the load in CreateAccountSave fail, so the profile is
	/// recreated as an empty head document.
	/// </summary>
	public void RewriteProfile(string name)
	{
		File.Delete (Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+ "/GarraRen/Weeping Skies/save/" + name + ".ws");
		CreateAccountSave (name);
	}
	/// <summary>
	/// Looks up MAIN/TEXT/{s} and reads the attribute named by GlobalConstant.language. A missing
	/// element or attribute throws inside the try and yields an empty string instead.
	/// </summary>
	public  string GetStringByID(string s)
	{
		try
		{
			return XD.Element("MAIN").Element("TEXT").Element(s).Attribute(GlobalConstant.language).Value.ToString();
		}
		catch { return string.Empty; }
	}
	/// <summary>
	/// Unlike GetStringByID there is no catch here, so a missing icon entry or language attribute
	/// throws to the caller.
	/// </summary>
	public  string GetNameIcons(string nameSprite, string Leng)
	{
		return XD.Element("MAIN").Element("Icons").Element(nameSprite).Attribute(Leng).Value.ToString();
	}
	public  string GetNameItemsHOG(string nameHOG, string nameObject)
	{
		return XD.Element ("MAIN").Element (nameHOG).Element (nameObject).Attribute (GlobalConstant.language).Value.ToString();
	}
	/// <summary>
	/// Returns 0 when the item element has no Count attribute. A non-numeric Count throws from
	/// int.Parse.
	/// </summary>
	public  int GetCountItemsHOG(string nameHOG, string nameObject)
	{
		if (XD.Element ("MAIN").Element (nameHOG).Element (nameObject).Attribute ("Count") != null) 
		{
			return int.Parse(XD.Element ("MAIN").Element (nameHOG).Element (nameObject).Attribute ("Count").Value.ToString());
		}
		return 0;
	}

	/// <summary>
	/// Marks nameObject for deletion in scene nameScenes by appending a child whose text is
	/// Parametrs.Delet; LoadScenes later turns that text into a Destroy. A new child is appended on
	/// every call, even if one for the same object already exists. A missing scenes_ section is
	/// created together with its child.
	/// </summary>
	public void SaveXML(string nameObject, string nameScenes)
	{
		bool flag0 = true;
		foreach (XmlNode node in reader.DocumentElement.ChildNodes) 
		{

			if (node.Name == "scenes_" + nameScenes) 
			{
				flag0 = false;
				XmlNode newItem = reader.CreateElement(nameObject);
				newItem.InnerText = Parametrs.Delet;
				node.AppendChild (newItem);
			}
		}
		if (flag0) 
		{
			XmlNode sceneItem = reader.CreateElement ("scenes_" + nameScenes);
			reader.DocumentElement.AppendChild (sceneItem);
			XmlNode newItem = reader.CreateElement(nameObject);
			newItem.InnerText = Parametrs.Delet;
			sceneItem.AppendChild (newItem);
		}
		reader.Save (PathSave + "/save/" + Profile.CurrentName + ".ws");
	}
	/// <summary>
	/// Records the action TypeOfAction, compared by LoadScenes against the Parametrs texts, for
	/// nameObject in scene nameScenes.
	/// </summary>
	public  void SaveXML(string nameObject, string TypeOfAction, string nameScenes)
	{
		bool flag0 = true;
		foreach (XmlNode node in reader.DocumentElement.ChildNodes) 
		{

			if (node.Name == "scenes_" + nameScenes) 
			{
				flag0 = false;
				try
				{
					// Looks for an attribute on the scene section named after the object. When
					// there is none, GetNamedItem returns null, the assignment throws, and the
					// catch appends a child element carrying the action instead.
					node.Attributes.GetNamedItem(nameObject).InnerText = TypeOfAction;
				}
				catch
				{
					XmlNode newItem = reader.CreateElement(nameObject);
					newItem.InnerText = TypeOfAction;
					node.AppendChild(newItem);					
				}
			}
		}
		if (flag0) 
		{
			XmlNode sceneItem = reader.CreateElement ("scenes_" + nameScenes);
			reader.DocumentElement.AppendChild (sceneItem);
			XmlNode newItem = reader.CreateElement(nameObject);
			newItem.InnerText = TypeOfAction;
			sceneItem.AppendChild (newItem);
		}
		reader.Save (PathSave + "/save/" + Profile.CurrentName + ".ws");
	}
	/// <summary>
	/// Stores a child whose text is Tag, which equals Parametrs.Tag, and puts the wanted tag in its
	/// Tag attribute, so LoadScenes takes the tag branch for it.
	/// </summary>
	public  void SaveTag(string nameObject,string Tag, string nameScenes)
	{
		bool flag0 = true;
		foreach (XmlNode node in reader.DocumentElement.ChildNodes) 
		{

			if (node.Name == "scenes_" + nameScenes) 
			{
				flag0 = false;
				XmlNode newItem = (XmlNode)reader.CreateElement(nameObject);
				newItem.InnerText = "Tag";
				XmlAttribute newAtr = reader.CreateAttribute ("Tag");
				newAtr.Value = Tag;
				newItem.Attributes.Append (newAtr);
				node.AppendChild (newItem);
			}
		}
		// A missing section is created and saved, then the method calls itself. The second pass
		// finds the section and appends the item, so the item is added once.
		if (flag0) 
		{
			XmlNode sceneItem = reader.CreateElement ("scenes_" + nameScenes);
			reader.DocumentElement.AppendChild (sceneItem);
			reader.Save (PathSave + "/save/" + Profile.CurrentName + ".ws");
			SaveTag (nameObject, Tag, nameScenes);
		}
		reader.Save (PathSave + "/save/" + Profile.CurrentName + ".ws");
	}
	/// <summary>
	/// Keeps one child per object under scenes_animation_{scena} and overwrites its text with the
	/// newest state; LoadAnimationState passes that text to AnimatorEdit.StartAnimation.
	/// </summary>
	public void SaveAnimationState(string nameObject, string State, string scena)
	{
		bool flag0 = true;
		bool flag1 = true;
		foreach (XmlNode node in reader.DocumentElement.ChildNodes) 
		{
			if (node.Name == "scenes_animation_" + scena) 
			{
				flag0 = false;
				foreach (XmlNode itemNode in node.ChildNodes) 
				{
					if (itemNode.Name == nameObject) 
					{
						itemNode.InnerText = State;
						flag1 = false;
					}
				}
				if (flag1) 
				{
					XmlNode newItem = reader.CreateElement (nameObject);
					newItem.InnerText = State;
					node.AppendChild (newItem);
				}
			}
		}
		if (flag0) 
		{
			XmlNode itemScena = reader.CreateElement ("scenes_animation_" + scena);
			XmlNode itemAnim = reader.CreateElement (nameObject);
			itemAnim.InnerText = State;
			itemScena.AppendChild (itemAnim);
			reader.DocumentElement.AppendChild (itemScena);

		}
		reader.Save (PathSave + "/save/" + Profile.CurrentName + ".ws");
	}
	/// <summary>
	/// Drops the whole scenaHint_ section for nameHog. If several sections share the name, only the
	/// last one found is removed. The file is saved even when nothing matched.
	/// </summary>
	public void RemoveSaveHog(string nameHog)
	{
		XmlNode root=null;
		foreach (XmlNode node in reader.DocumentElement.ChildNodes) 
		{
			if (node.Name == "scenaHint_" + nameHog) 
			{
				root = node;
			}
		}
		if (root != null) 
		{
			reader.DocumentElement.RemoveChild (root);
		}
		reader.Save (PathSave + "/save/" + Profile.CurrentName + ".ws");
	}
	/// <summary>
	/// Rebuilds Text_Hog_{scena} from scratch. Any existing section is removed; then, unless
	/// nameItems is null, each item becomes an element named by its id with its name as text. A
	/// null list therefore just erases the stored list.
	/// </summary>
	public void SavePositionTextHOG(List<HogItem> nameItems, string scena)
	{
		XmlNode root = null;
		foreach (XmlNode node in reader.DocumentElement.ChildNodes) 
		{
			if (node.Name == "Text_Hog_" + scena) 
			{
				root = node;
			}
		}
		if (root != null) 
		{
			reader.DocumentElement.RemoveChild (root);
		}
		if (nameItems != null) 
		{
			XmlNode newRootNode = reader.CreateElement ("Text_Hog_" + scena);
			reader.DocumentElement.AppendChild (newRootNode);
			foreach (HogItem hitem in nameItems) 
			{
				XmlNode chNode = reader.CreateElement (hitem.id);
				// Count is written only for positive counts. LoadTextHog reads a missing Count as
				// 0, so 0 and negative counts both come back as 0.
				if (hitem.CountItem>0) 
				{
					XmlAttribute attr = reader.CreateAttribute ("Count");
					attr.Value = hitem.CountItem.ToString ();
					chNode.Attributes.Append (attr);
				}
				chNode.InnerText = hitem.name;
				newRootNode.AppendChild (chNode);
			}
		}
		reader.Save (PathSave + "/save/" + Profile.CurrentName + ".ws");
	}
	/// <summary>
	/// Returns null when no Text_Hog_ section exists, and a list (empty if the section has no
	/// children) when one does. Callers can therefore tell a list that was never saved from one
	/// saved empty.
	/// </summary>
	public List<GUIHog.HogItem> LoadTextHog(string scena)
	{
		List<HogItem> result = null;
		foreach (XmlNode node in reader.DocumentElement.ChildNodes) 
		{
			if (node.Name == "Text_Hog_" + scena) 
			{
				result = new List<HogItem> ();
				foreach (XmlNode chNode in node.ChildNodes) 
				{
					int count = 0;
					if (chNode.Attributes.GetNamedItem ("Count") != null)
					{
						count=int.Parse(chNode.Attributes.GetNamedItem ("Count").Value.ToString ());
					}
					result.Add(new HogItem (chNode.Name, chNode.InnerText, count));
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Stores an item in the Inventory section with allCount and curCount attributes, creating the
	/// section if needed.
	/// </summary>
	public void SaveInventory(string nameObject, int allCount, int curCount)
	{
		bool flag0 = true;
		bool flag1 = true;
		foreach (XmlNode node in reader.DocumentElement.ChildNodes) 
		{
			if (node.Name == "Inventory") 
			{
				flag0 = false;
				foreach (XmlNode itemNode in node.ChildNodes) 
				{
					if (itemNode.Name == nameObject) 
					{
						flag1 = false;
						itemNode.Attributes.GetNamedItem("allCount").Value=allCount.ToString();
						// curCount is only rewritten when allCount is above 1. For example, saving
						// allCount 1, curCount 0 over an entry that holds curCount 2 leaves 2 in
						// the file. New entries always get both values.
						if (allCount > 1) 
						{
							itemNode.Attributes.GetNamedItem("curCount").Value=curCount.ToString();
						}
					}
				}
				if (flag1) 
				{
					XmlNode newItem = reader.CreateElement (nameObject);
					XmlAttribute a1 = reader.CreateAttribute ("allCount");
					XmlAttribute a2 = reader.CreateAttribute ("curCount");
					a1.Value = allCount.ToString ();
					a2.Value = curCount.ToString ();
					newItem.Attributes.Append (a1);
					newItem.Attributes.Append(a2);
					node.AppendChild (newItem);
				}
			}
		}
		// A missing Inventory section is appended and saved, then the method recurses, and the
		// second pass adds or updates the item.
		if (flag0) 
		{
			XmlNode inventory = reader.CreateElement ("Inventory");
			reader.DocumentElement.AppendChild (inventory);
			reader.Save (PathSave + "/save/" + Profile.CurrentName + ".ws");
			SaveInventory (nameObject, allCount, curCount);
		}
		reader.Save (PathSave + "/save/" + Profile.CurrentName + ".ws");

	}
	/// <summary>
	/// Removes the last Inventory child named nameObject. The method expects both the Inventory
	/// section and that child to exist.
	/// </summary>
	public void RemoveInventory(string nameObject)
	{
		XmlNode inventoryNode = null;
		XmlNode obj = null;
		Debug.Log (nameObject);
		foreach (XmlNode node in reader.DocumentElement.ChildNodes) 
		{
			if (node.Name == "Inventory") 
			{
				inventoryNode = node;
				foreach (XmlNode itemNode in node.ChildNodes) 
				{
					if (itemNode.Name == nameObject) 
					{
						obj = itemNode;
					}
				}
			}
		}
		inventoryNode.RemoveChild (obj);
		reader.Save (PathSave + "/save/" + Profile.CurrentName + ".ws");
	}
	/// <summary>
	/// Stores two condition strings for nameKP under scena_KP_{scena}; LoadKP later parses them as
	/// booleans.
	/// </summary>
	public void SaveKP(string nameKP, string value1, string value2, string scena)
	{
		bool flag0 = true;
		foreach (XmlNode node in reader.DocumentElement.ChildNodes) 
		{
			if (node.Name == "scena_KP_" + scena) 
			{
				flag0 = false;
				bool flag1 = true;
				foreach (XmlNode chNode in node.ChildNodes) 
				{
					if (chNode.Name == nameKP) 
					{
						flag1 = false;
						// If either attribute is missing, GetNamedItem returns null and the catch
						// appends cond_1 and cond_2 with the new values.
						try
						{
							chNode.Attributes.GetNamedItem("cond_1").Value=value1;
							chNode.Attributes.GetNamedItem("cond_2").Value=value2;
						}
						catch
						{
							XmlAttribute a1 = reader.CreateAttribute ("cond_1");
							XmlAttribute a2 = reader.CreateAttribute ("cond_2");
							a1.Value = value1;
							a2.Value = value2;
							chNode.Attributes.Append (a1);
							chNode.Attributes.Append(a2);
						}

					}
				}
				if (flag1) 
				{
					XmlNode newNode = reader.CreateElement(nameKP);
					node.AppendChild (newNode);
					XmlAttribute a1 = reader.CreateAttribute ("cond_1");
					XmlAttribute a2 = reader.CreateAttribute ("cond_2");
					a1.Value = value1;
					a2.Value = value2;
					newNode.Attributes.Append (a1);
					newNode.Attributes.Append(a2);
				}

			}
		}
		// A missing section is created with an empty child for nameKP, saved, and the method
		// recurses. That pass finds the child, the attribute update throws, and the catch adds
		// both conditions.
		if (flag0) 
		{
			XmlNode kp = reader.CreateElement ("scena_KP_" + scena);
			reader.DocumentElement.AppendChild (kp);
			XmlNode obj = reader.CreateElement (nameKP);
			kp.AppendChild (obj);
			reader.Save (PathSave + "/save/" + Profile.CurrentName + ".ws");
			SaveKP (nameKP,value1,value2,scena);
		}
		reader.Save (PathSave + "/save/" + Profile.CurrentName + ".ws");

	}

	/// <summary>
	/// Returns the text of the first CurrentScenes element, or null if none was ever saved.
	/// </summary>
	public string CurrentScenes()
	{
		foreach(XmlNode node in reader.DocumentElement.ChildNodes)
			if (node.Name == "CurrentScenes") {
				return node.InnerText;
			}
			return null;
	}

	/// <summary>
	/// Overwrites every CurrentScenes element found, or appends one when none exists.
	/// </summary>
	public void SaveCurrentScenes (string s)
	{
		bool flag = true;
		foreach(XmlNode node in reader.DocumentElement.ChildNodes)
		{
			if (node.Name == "CurrentScenes") 
			{
				flag = false;
				node.InnerText=s;
			}
		}
		if (flag) 
		{
			XmlNode newItem = reader.CreateElement ("CurrentScenes");
			newItem.InnerText = s;
			reader.DocumentElement.AppendChild (newItem);
		}
		reader.Save (PathSave + "/save/" + Profile.CurrentName + ".ws");
	}

	/// <summary>
	/// Keeps one child per location under Map, whose text is the location state. LoadMap reads
	/// these texts back as StateLocation names.
	/// </summary>
	public void SaveMap(string nameLocation, string state)
	{
		bool flag0 = true;
		bool flag1 = true;
		foreach (XmlNode node in reader.DocumentElement.ChildNodes) 
		{
			if (node.Name == "Map") 
			{
				flag0 = false;
				foreach (XmlNode itemNode in node.ChildNodes) 
				{
					if (itemNode.Name == nameLocation) 
					{
						flag1 = false;
						itemNode.InnerText=state;
					}
				}
				if (flag1) 
				{
					XmlNode newItem = reader.CreateElement (nameLocation);
					newItem.InnerText = state;
					node.AppendChild (newItem);
				}
			}
		}
		if (flag0) 
		{
			XmlNode map = reader.CreateElement ("Map");
			reader.DocumentElement.AppendChild (map);
			reader.Save (PathSave + "/save/" + Profile.CurrentName + ".ws");
			SaveMap (nameLocation, state);
		}
		reader.Save (PathSave + "/save/" + Profile.CurrentName + ".ws");

	}
	/// <summary>
	/// Applies each stored location state to GlobalMap.GM by matching the text against
	/// StateLocation names. Text that matches none of the listed names is ignored.
	/// </summary>
	public void LoadMap()
	{
		Debug.Log (GlobalConstant.mode);
		foreach (XmlNode node in reader.DocumentElement.ChildNodes) 
		{
			if (node.Name=="Map") 
			{
				foreach (XmlNode itemNode in node.ChildNodes) 
				{
					if (itemNode.InnerText == Location.StateLocation.close.ToString()) 
					{
						GlobalMap.GM.GetLocations (itemNode.Name).CurState = Location.StateLocation.close;
					}
					if (itemNode.InnerText == Location.StateLocation.closeActive.ToString()) 
					{
						GlobalMap.GM.GetLocations (itemNode.Name).CurState = Location.StateLocation.closeActive;
					}
					if (itemNode.InnerText == Location.StateLocation.HideActiv.ToString()) 
					{
						GlobalMap.GM.GetLocations (itemNode.Name).CurState = Location.StateLocation.HideActiv;
					}
					if (itemNode.InnerText == Location.StateLocation.HideDiactiv.ToString()) 
					{
						GlobalMap.GM.GetLocations (itemNode.Name).CurState = Location.StateLocation.HideDiactiv;
					}
					if (itemNode.InnerText == Location.StateLocation.openDiactivate.ToString()) 
					{
						GlobalMap.GM.GetLocations (itemNode.Name).CurState = Location.StateLocation.openDiactivate;
					}
					if (itemNode.InnerText == Location.StateLocation.openActivate.ToString()) 
					{
						GlobalMap.GM.GetLocations (itemNode.Name).CurState = Location.StateLocation.openActivate;
					}
					// Both current-location states also set CurrentLocation, so if several entries
					// hold them, the last one in document order wins.
					if (itemNode.InnerText == Location.StateLocation.curLocActiv.ToString()) 
					{
						GlobalMap.GM.GetLocations (itemNode.Name).CurState = Location.StateLocation.curLocActiv;
						GlobalMap.GM.CurrentLocation = GlobalMap.GM.GetLocations (itemNode.Name);
					}
					if (itemNode.InnerText == Location.StateLocation.curLocDiactiv.ToString()) 
					{
						GlobalMap.GM.GetLocations (itemNode.Name).CurState = Location.StateLocation.curLocDiactiv;
						GlobalMap.GM.CurrentLocation = GlobalMap.GM.GetLocations (itemNode.Name);
					}
				}
			}
		}
	}

	/// <summary>
	/// True only when the Map entry for nameLocation holds exactly the text Active.
	/// </summary>
	public bool CheckActionScenes(string nameLocation)
	{	
		foreach (XmlNode node in reader.DocumentElement.ChildNodes) 
		{
			if (node.Name=="Map") 
			{
				foreach (XmlNode itemNode in node.ChildNodes) 
				{
					if (itemNode.Name == nameLocation && itemNode.InnerText=="Active") 
					{
						return true;
					}
				}
			}
		}
			return false;
	}
	//Подсказки обьектов

	public void SaveHint(string nameObject, bool State,bool Ready,int index,string Scena)
	{
		// Saves a hint's State, Ready and index under scenaHint_{Scena}, creating the section and
		// the element as needed.
		bool flag0 = true;
		bool flag1 = true;
		foreach (XmlNode node in reader.DocumentElement.ChildNodes) 
		{
			if (node.Name == "scenaHint_"+Scena) 
			{
				flag0 = false;
				foreach (XmlNode itemNode in node.ChildNodes) 
				{
					if (nameObject == itemNode.Name) 
					{
						flag1=false;
						itemNode.Attributes.GetNamedItem("State").Value=State.ToString();
						// Ready is overwritten when it is true, or when State and Ready are both
						// false. With State true and Ready false the stored Ready is kept: saving
						// (true, false) over a stored (false, true) gives State True, Ready True.
						if (Ready ||(!State && !Ready)) {
							itemNode.Attributes.GetNamedItem ("Ready").Value = Ready.ToString ();
						}
						itemNode.Attributes.GetNamedItem ("index").Value = index.ToString ();
					}
				}
				if (flag1) 
				{
					XmlNode newItem = reader.CreateElement (nameObject);
					XmlAttribute a1 = reader.CreateAttribute ("State");
					a1.Value = State.ToString ();
					XmlAttribute a2 = reader.CreateAttribute ("index");
					a2.Value = index.ToString ();
					XmlAttribute a3 = reader.CreateAttribute ("Ready");
					a3.Value = Ready.ToString ();
					newItem.Attributes.Append (a1);
					newItem.Attributes.Append(a2);
					newItem.Attributes.Append (a3);
					node.AppendChild (newItem);
				}
			}
		}
		if (flag0) 
		{
			XmlNode scora = reader.CreateElement ("scenaHint_"+Scena);
			reader.DocumentElement.AppendChild (scora);
			reader.Save (PathSave + "/save/" + Profile.CurrentName + ".ws");
			// The recursive call runs after the new section is appended and saved, so this time
			// the element itself is created under it.
			SaveHint (nameObject, State, Ready, index, Scena);
		}
		reader.Save (PathSave + "/save/" + Profile.CurrentName + ".ws");
	}
	/// <summary>
	/// Updates only Ready and index. A newly created element gets an empty State, which LoadHint
	/// and CheckHintActivity skip rather than parse.
	/// </summary>
	public void SaveHintReady(string nameObject, bool Ready,int index,string Scena)
	{
		bool flag0 = true;
		bool flag1 = true;
		foreach (XmlNode node in reader.DocumentElement.ChildNodes) 
		{
			if (node.Name == "scenaHint_"+Scena) 
			{
				flag0 = false;
				foreach (XmlNode itemNode in node.ChildNodes) 
				{
					if (nameObject == itemNode.Name) 
					{
						flag1=false;
						itemNode.Attributes.GetNamedItem ("Ready").Value = Ready.ToString ();
						itemNode.Attributes.GetNamedItem ("index").Value = index.ToString ();
					}
				}
				if (flag1) 
				{
					XmlNode newItem = reader.CreateElement (nameObject);
					XmlAttribute a1 = reader.CreateAttribute ("State");
					XmlAttribute a2 = reader.CreateAttribute ("index");
					a2.Value = index.ToString ();
					XmlAttribute a3 = reader.CreateAttribute ("Ready");
					a3.Value = Ready.ToString ();
					newItem.Attributes.Append (a1);
					newItem.Attributes.Append(a2);
					newItem.Attributes.Append (a3);
					node.AppendChild (newItem);
				}

			}
		}
		if (flag0) 
		{
			XmlNode scora = reader.CreateElement ("scenaHint_"+Scena);
			reader.DocumentElement.AppendChild (scora);
			reader.Save (PathSave + "/save/" + Profile.CurrentName + ".ws");
			SaveHintReady (nameObject, Ready, index, Scena);
		}
		reader.Save (PathSave + "/save/" + Profile.CurrentName + ".ws");
	}
	/// <summary>
	/// Same as SaveHintReady but for State. A newly created element gets an empty Ready attribute.
	/// </summary>
	public void SaveHintState(string nameObject, bool State,int index,string Scena)
	{
		bool flag0 = true;
		bool flag1 = true;
		foreach (XmlNode node in reader.DocumentElement.ChildNodes) 
		{
			if (node.Name == "scenaHint_"+Scena) 
			{
				flag0 = false;
				foreach (XmlNode itemNode in node.ChildNodes) 
				{
					if (nameObject == itemNode.Name) 
					{
						flag1=false;
						itemNode.Attributes.GetNamedItem("State").Value=State.ToString();
						itemNode.Attributes.GetNamedItem ("index").Value = index.ToString ();
					}
				}
				if (flag1) 
				{
					XmlNode newItem = reader.CreateElement (nameObject);
					XmlAttribute a1 = reader.CreateAttribute ("State");
					a1.Value = State.ToString ();
					XmlAttribute a2 = reader.CreateAttribute ("index");
					a2.Value = index.ToString ();
					XmlAttribute a3 = reader.CreateAttribute ("Ready");
					newItem.Attributes.Append (a1);
					newItem.Attributes.Append(a2);
					newItem.Attributes.Append (a3);
					node.AppendChild (newItem);
				}
			}
		}
		if (flag0) 
		{
			XmlNode scora = reader.CreateElement ("scenaHint_"+Scena);
			reader.DocumentElement.AppendChild (scora);
			reader.Save (PathSave + "/save/" + Profile.CurrentName + ".ws");
			SaveHintState (nameObject, State, index, Scena);
		}
		reader.Save (PathSave + "/save/" + Profile.CurrentName + ".ws");

	}
	/// <summary>
	/// For each stored hint, finds the scene object by element name and, on every HintInScene
	/// component whose index matches the stored index, sets state and ready from the non-empty
	/// values. A missing object or attribute throws, and only that element is skipped.
	/// </summary>
	public void LoadHint(string Scena)
	{
		foreach (XmlNode node in reader.DocumentElement.ChildNodes) 
		{
			if (node.Name == "scenaHint_"+Scena) 
			{
				foreach (XmlNode item in node.ChildNodes) 
				{
					try
					{
						HintInScene[] h = GameObject.Find (item.Name).GetComponents<HintInScene> ();
						foreach (HintInScene hs in h) 
						{
							if (item.Attributes.GetNamedItem ("index").Value == hs.index.ToString()) {

								if (item.Attributes.GetNamedItem ("State").Value.ToString () != string.Empty) {
									// bool.ToString writes True or False, while
									// XmlConvert.ToBoolean accepts only lowercase true/false or
									// 1/0, which is why the value is lowercased first.
									hs.state = XmlConvert.ToBoolean (item.Attributes.GetNamedItem ("State").Value.ToLower ());
								}
								if (item.Attributes.GetNamedItem ("Ready").Value.ToString () != string.Empty) {
									hs.ready = XmlConvert.ToBoolean (item.Attributes.GetNamedItem ("Ready").Value.ToLower ());
								}
							}
						}
					}
					catch{}
				}
			}
		}
	}
	/// <summary>
	/// Returns true as soon as one hint in the scene has both State and Ready true. Empty values
	/// count as false, and elements that throw are skipped.
	/// </summary>
	public bool CheckHintActivity(string Scena)
	{
		foreach (XmlNode node in reader.DocumentElement.ChildNodes) 
		{
			if (node.Name == "scenaHint_"+Scena) 
			{
				foreach (XmlNode item in node.ChildNodes) 
				{
					try
					{
							bool state = false;
							bool ready = false;
							if (item.Attributes.GetNamedItem ("State").Value.ToString () != string.Empty) {
								state = XmlConvert.ToBoolean (item.Attributes.GetNamedItem ("State").Value.ToLower ());
							}
							if (item.Attributes.GetNamedItem ("Ready").Value.ToString () != string.Empty) {
							ready = XmlConvert.ToBoolean (item.Attributes.GetNamedItem ("Ready").Value.ToLower ());
							}
							if (state && ready) {
							return true;
							}
					}
					catch{}
				}
			}

		}
		return false;
	}
	/// <summary>
	/// Uses SelectSingleNode with the section and object names as XPath steps, so the first match
	/// is read. A missing node or attribute, or an empty Ready, ends in the catch and returns
	/// false.
	/// </summary>
	public bool LoadHintReady(string nameObject, string nameScenes)
	{
		try
		{
			string value = reader.DocumentElement.SelectSingleNode ("scenaHint_" + nameScenes).SelectSingleNode (nameObject).Attributes.GetNamedItem ("Ready").Value.ToLower();
			return XmlConvert.ToBoolean(value);
		}catch
		{
			return false;
		}
	}
	public bool LoadHintState(string nameObject, string nameScenes)
	{
		try
		{
			string value = reader.DocumentElement.SelectSingleNode ("scenaHint_" + nameScenes).SelectSingleNode (nameObject).Attributes.GetNamedItem ("State").Value.ToLower();
			return XmlConvert.ToBoolean(value);
		}catch
		{
			return false;
		}
	}


	/// <summary>
	/// Keeps a single number in Panel/HintProgres, updating its text or creating the section and
	/// element.
	/// </summary>
	public void SaveHintProgress(float f)
	{

		bool flag0 = true;
		bool flag1 = true;
		foreach (XmlNode node in reader.DocumentElement.ChildNodes) 
		{
			if (node.Name == "Panel")
			{
				flag0 = false;
				foreach (XmlNode itemNode in node.ChildNodes) 
				{
					if (itemNode.Name =="HintProgres") 
					{
						itemNode.InnerText = f.ToString ();					
						flag1 = false;
					}
				}
				if (flag1) 
				{
					XmlNode newItem = reader.CreateElement ("HintProgres");
					newItem.InnerText = f.ToString ();
					node.AppendChild (newItem);
				}
			}
		}
		if (flag0) 
		{
			XmlNode panel = reader.CreateElement ("Panel");
			XmlNode itemProgress = reader.CreateElement ("HintProgres");
			itemProgress.InnerText = f.ToString ();
			panel.AppendChild (itemProgress);
			reader.DocumentElement.AppendChild (panel);
		}
		reader.Save (PathSave + "/save/" + Profile.CurrentName + ".ws");

	}
	/// <summary>
	/// Returns the first HintProgres value, parsed with float.Parse, or 0 when none is stored.
	/// </summary>
	public float LoadHintProgress()
	{
		foreach(XmlNode node in reader.DocumentElement.ChildNodes)
		{
			if (node.Name == "Panel") 
			{
				foreach (XmlNode itemNode in node.ChildNodes) 
				{
					if (itemNode.Name == "HintProgres") 
					{
						return float.Parse(itemNode.InnerText);
					}
				}
			}
		}
		return 0;
	}

	//Конец подсказки объектов
	public string CheckZone(string Scena)
	{
	// Same test as CheckHintActivity, but it returns Active or Disable and has no try, so an
	// exception from reading or parsing an element reaches the caller.
	foreach (XmlNode node in reader.DocumentElement.ChildNodes) 
	{
		if (node.Name == "scenaHint_"+Scena) 
		{
			foreach (XmlNode item in node.ChildNodes) 
			{
					if (item.Attributes.GetNamedItem ("State").Value != string.Empty && XmlConvert.ToBoolean(item.Attributes.GetNamedItem ("State").Value.ToLower())
						&& item.Attributes.GetNamedItem ("Ready").Value != string.Empty && XmlConvert.ToBoolean(item.Attributes.GetNamedItem ("Ready").Value.ToLower())) 
					{
						return "Active";
					}
				
			}
		}
	}
	return "Disable";
	}
	//работа со всеми компонентами
	public void SaveParam(string nameObject,string nameScript, string nameParam, bool value, string scena)
	{
		
		// Records a boolean value for property nameParam of component nameScript on nameObject
		// under scenaParam_{scena}. Every attribute other than Script names a property that
		// LoadParam sets by reflection.
		bool flag0 = true;
		bool flag1 = true;
		foreach (XmlNode node in reader.DocumentElement.ChildNodes) 
		{
			if (node.Name == "scenaParam_"+scena) 
			{
				flag0 = false;
				foreach (XmlNode itemNode in node.ChildNodes) 
				{
					if (nameObject == itemNode.Name) 
					{
						flag1=false;
						if (itemNode.Attributes.GetNamedItem(nameParam)!=null) 
						{
							// Existing attributes get value.ToString(), which is True or False,
							// while new ones are lowercased. LoadParam lowercases before parsing,
							// so both forms load.
							itemNode.Attributes.GetNamedItem(nameParam).Value=value.ToString();
						}
						else
						{
							XmlAttribute a1 = reader.CreateAttribute (nameParam);
							a1.Value = value.ToString ().ToLower();
							itemNode.Attributes.Append (a1);
						}
						if (itemNode.Attributes.GetNamedItem("Script")!=null) 
						{
							itemNode.Attributes.GetNamedItem("Script").Value=nameScript;
						}
						else
						{
							XmlAttribute a1=reader.CreateAttribute ("Script");
							a1.Value = nameScript;
							itemNode.Attributes.Append (a1);
						}

					}
				}
				// A missing object element is appended empty and saved, then the method recurses
				// to fill in its attributes. A missing section is handled the same way below.
				if (flag1) 
				{
					XmlNode newItem = reader.CreateElement (nameObject);
					node.AppendChild (newItem);
					reader.Save (PathSave + "/save/" + Profile.CurrentName + ".ws");
					SaveParam (nameObject, nameScript, nameParam, value, scena);
				}

			}
		}
		if (flag0) 
		{
			XmlNode scora = reader.CreateElement ("scenaParam_"+scena);
			reader.DocumentElement.AppendChild (scora);
			reader.Save (PathSave + "/save/" + Profile.CurrentName + ".ws");
			SaveParam (nameObject, nameScript, nameParam, value, scena);
		}
		reader.Save (PathSave + "/save/" + Profile.CurrentName + ".ws");
	}
	//Загрузка обьектов
	public void LoadAnimationState(string scena)
	{
		// Replays each saved animation state on the object found by element name. A failure for
		// one object is swallowed so the rest still play.
		foreach (XmlNode node in reader.DocumentElement.ChildNodes) 
		{
			if (node.Name == "scenes_animation_" + scena) 
			{
				foreach (XmlNode item in node.ChildNodes) 
				{
					try
					{
						AnimatorEdit.StartAnimation(GameObject.Find (item.Name).transform,item.InnerText);
					}
					catch{}
				}
			}
		}
	}
	/// <summary>
	/// Sets boolean properties saved by SaveParam. The Script attribute selects the component by
	/// type name, and every other attribute is parsed with XmlConvert.ToBoolean and assigned by
	/// reflection to the property of that name. Errors setting one property are logged and the loop
	/// moves on; finding the object or the component happens outside the try.
	/// </summary>
	public void LoadParam(string nameScenes)
	{
		foreach (XmlNode node in reader.DocumentElement.ChildNodes) 
		{
			if (node.Name == "scenaParam_"+nameScenes) 
			{
				foreach (XmlNode item in node.ChildNodes) 
				{
					Component c=GameObject.Find(item.Name).GetComponent(item.Attributes.GetNamedItem("Script").Value.ToString());

					for (int i = 0; i < item.Attributes.Count; i++) 
					{
						if (item.Attributes.Item(i).Name!="Script") 
						{
							try{
								System.Reflection.PropertyInfo p = c.GetType().GetProperty (item.Attributes.Item (i).Name);
								p.SetValue (c, XmlConvert.ToBoolean (item.Attributes.Item (i).Value.ToString ().ToLower ()), null);
							}catch(System.Exception ex)
							{
								Debug.Log (ex.Message);
							}
						}
					}
				}
			}
		}
	}


	/// <summary>
	/// Action texts stored as element text in scenes_ sections and compared in LoadScenes.
	/// ColliderOn is stored as the text Collider.
	/// </summary>
	public struct Parametrs
	{
		public static string Delet="Delete";
		public static string SpriteOn="SpriteOn";
		public static string SpriteOff="SpriteOff";
		public static string ColliderOn="Collider";
		public static string ColliderOff="ColliderOff";
		public static string First="First";
		public static string Second="Second";
		public static string Tag="Tag";
		public static string EmmisionOn="EmmisionOn";
		public static string EmmisionOff="EmmisionOff";
		public static string EnabledOn="EnabledOn";
		public static string EnabledOff="EnabledOff";
		public static string TextMeshOn="TextMeshOn";
		public static string TextMeshOff="TextMeshOff";
	}
	/// <summary>
	/// Applies each stored action text to the object found by element name. The texts are all
	/// distinct, so at most one branch runs per element, and any exception skips only that element.
	/// Delete calls Object.Destroy, which Unity carries out at the end of the frame.
	/// </summary>
	public void LoadScenes(string nameScenes)
	{
		foreach (XmlNode node in reader.DocumentElement.ChildNodes) 
		{
			if (node.Name == "scenes_" + nameScenes) 
			{
				foreach (XmlNode item in node.ChildNodes) 
				{
					try
					{
						if (item.InnerText == Parametrs.Delet) 
						{
							UnityEngine.Object.Destroy(GameObject.Find (item.Name));
						}
						if (item.InnerText == Parametrs.SpriteOn) 
						{
							GameObject.Find(item.Name).GetComponent<SpriteRenderer>().enabled=true;
						}
						if (item.InnerText == Parametrs.SpriteOff) 
						{
							GameObject.Find(item.Name).GetComponent<SpriteRenderer>().enabled=false;
						}
						if (item.InnerText == Parametrs.ColliderOn) 
						{
							GameObject.Find(item.Name).GetComponent<Collider2D>().enabled=true;
						}
						if (item.InnerText == Parametrs.ColliderOff) 
						{
							GameObject.Find(item.Name).GetComponent<Collider2D>().enabled=false;
						}
						if (item.InnerText == Parametrs.First) 
						{
							GameObject.Find(item.Name).GetComponent<Open_HOG>().Type_HOG="First";
						}
						if (item.InnerText == Parametrs.Second) 
						{
							GameObject.Find(item.Name).GetComponent<Open_HOG>().Type_HOG="Second";
						}
						if (item.InnerText == Parametrs.Tag) 
						{
							GameObject.Find(item.Name).tag=item.Attributes.GetNamedItem("Tag").Value.ToString();
						}
						if (item.InnerText == Parametrs.EmmisionOn) 
						{
							GameObject.Find(item.Name).GetComponent<ParticleSystem>().enableEmission=true;
						}						
						if (item.InnerText == Parametrs.EmmisionOff) 
						{
							GameObject.Find(item.Name).GetComponent<ParticleSystem>().enableEmission=false;
						}
						if (item.InnerText == Parametrs.EnabledOn) 
						{
							GameObject.Find(item.Name).SetActive (true);
						}
						if (item.InnerText == Parametrs.EnabledOff) 
						{
							GameObject.Find(item.Name).SetActive (false);
						}
						if (item.InnerText == Parametrs.TextMeshOn) 
						{
							GameObject.Find(item.Name).GetComponent<MeshRenderer>().enabled=true;
						}
						if (item.InnerText == Parametrs.TextMeshOff) 
						{
							GameObject.Find(item.Name).GetComponent<MeshRenderer>().enabled=false;
						}

					}
					catch{}
				}
			}
		}
	}
		
	/// <summary>
	/// Rebuilds CoreGame.player.Items from the Inventory section. Five special names only set
	/// GlobalConstant flags (GUI_diary also shows its sprite) and never enter the list. Every other
	/// entry becomes an Item with the sprite from Resources/GUI_materials whose name equals the
	/// element name, plus its allCount and curCount parsed as ints.
	/// </summary>
	public void LoadInventory()
	{
		CoreGame.player.Items.Clear ();
		foreach (XmlNode node in reader.DocumentElement.ChildNodes) 
		{
			if (node.Name == "Inventory") 
			{
				foreach (XmlNode item in node.ChildNodes) 
				{
					if (item.Name=="GUI_diary") 
					{
						GlobalConstant._dairyYep=true;
						GameObject.Find ("GUI_diary").GetComponent<SpriteRenderer> ().enabled = true;
					}
					if (item.Name=="interface_anim_lypa") 
					{
						GlobalConstant._lupaYep=true;
					}
					if (item.Name=="pero_zone") 
					{
						GlobalConstant._peroYep=true;
					}
					if (item.Name=="scenes_00_map") 
					{
						GlobalConstant._mapYep=true;
					}
					if (item.Name=="Bratavan") 
					{
						GlobalConstant._Bratavan=true;
					}
					if (item.Name!="interface_anim_lypa" && item.Name!="GUI_diary" && item.Name!="scenes_00_map" && item.Name!="pero_zone" && item.Name!="Bratavan") {
						// LoadAll runs once per ordinary item. When several sprites share a name
						// the last one wins, and with no match the newly constructed Sprite is
						// kept.
						Sprite[] invObj = Resources.LoadAll<Sprite> ("GUI_materials");
						Sprite sprite = new Sprite ();
						for (int i = 0; i < invObj.Length; i++) {
							if (invObj [i].name == item.Name) {
								sprite = invObj [i];
							}
						}
				
						CoreGame.player.Items.Add (new Item (item.Name, sprite,
						int.Parse (item.Attributes.GetNamedItem ("allCount").Value),
						int.Parse (item.Attributes.GetNamedItem ("curCount").Value)));
					}
				}
			}
		}
		// NumberItem is set to 1 after every load, whatever the length of the list.
		CoreGame.player.NumberItem = 1;
	}

	/// <summary>
	/// Sets _cond_1 and _cond_2 on the KP_action of each object found by element name. There is no
	/// try here, so a missing object, component or attribute throws out of the loop.
	/// </summary>
	public void LoadKP(string scenes)
	{
		foreach (XmlNode node in reader.DocumentElement.ChildNodes) 
		{
			if (node.Name == "scena_KP_" + scenes) 
			{
				foreach (XmlNode item in node.ChildNodes) 
				{
					GameObject.Find (item.Name).GetComponent<KP_action> ()._cond_1=XmlConvert.ToBoolean(item.Attributes.GetNamedItem("cond_1").Value.ToLower());
					GameObject.Find (item.Name).GetComponent<KP_action> ()._cond_2=XmlConvert.ToBoolean(item.Attributes.GetNamedItem("cond_2").Value.ToLower());

				}
			}
		}
	}
	/// <summary>
	/// Builds the dialog list in document order from MAIN/{dialog}. Each child supplies its name,
	/// its text in GlobalConstant.language, and its Animation, Who, GetItem, SoundClip and
	/// FinishAnim attributes, with GetItem parsed as an int. Each attribute must be present or the
	/// access throws.
	/// </summary>
	public List<DialogMessage> GetDialog(string dialog)
	{
		List<DialogMessage> result = new List<DialogMessage> ();
		foreach (XElement xe in XD.Element ("MAIN").Element (dialog).Elements()) 
		{				
			result.Add (new DialogMessage (xe.Name.ToString (),
				xe.Attribute (GlobalConstant.language).Value, 
				xe.Attribute ("Animation").Value,
				xe.Attribute ("Who").Value,
				int.Parse (xe.Attribute ("GetItem").Value),
				xe.Attribute ("SoundClip").Value,
				xe.Attribute ("FinishAnim").Value));
		}
		return result;
	}
}
