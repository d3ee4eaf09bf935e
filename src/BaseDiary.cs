/*
 * Tracks the diary's pages and which of their two states the player has revealed, and keeps that
 * in step with the profile's save file. When the profile finishes loading, LoadDiary rebuilds the
 * page list from the save's "Diary" element and shows the last page. Each SaveDiary call marks a
 * state on a page, moves the view to the last page number and passes the change to SaveD. SaveD
 * writes through CoreGame.SaveProfile.reader, saves the file, and reloads XD, which is used only
 * to check which elements already exist.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Linq;

public class BaseDiary : MonoBehaviour {
	public TextMesh CountPage_1, CountPage_2;
	public bool Hide, open, Opened;
	public static BaseDiary BD;
	private XDocument XD;
	/// <summary>
	/// One diary entry: the scene PageDiary it drives, whether each of its two states has been
	/// revealed, and which state was revealed first.
	/// </summary>
	public class Page{
		public PageDiary PD;
		public bool State_1, State_2;
		public string First;
	}
	
	private int currPage;
	/// <summary>
	/// Page numbers are 1-based. Setting a value below 1 or above the list size makes
	/// PD[currPage-1] go out of range. Pages are assumed to be loaded before the first assignment.
	/// </summary>
	public int CurrentPage{
		get{
			return currPage;
		}
		set{
			
			// currPage is 0 until the first assignment, so there is no earlier page to hide then.
			// Otherwise the page being left has both states turned off before the new one is
			// shown.
			if(currPage != 0)
			{
				PD[currPage-1].PD.SetState_1(false);
				PD[currPage-1].PD.SetState_2(false);
			}
			currPage = value;
			// Each diary page covers a two-sided spread. Page 3 shows 1+2*2 = 5 and 2+2*2 = 6.
			// Page 1 gets "1" and "2" directly, which is the same result the formula gives.
			if(currPage > 1)
			{
				CountPage_1.text = (1+2*(currPage-1)).ToString();
				CountPage_2.text = (2+2*(currPage-1)).ToString();
			}else{
				CountPage_1.text = "1";
				CountPage_2.text = "2";
			}
			// Only states the player has revealed are switched back on. The other state stays as
			// the hiding step left it.
			if(PD[currPage-1].State_1)
			{
				PD[currPage-1].PD.SetState_1(true);
			}
			if(PD[currPage-1].State_2)
			{
				PD[currPage-1].PD.SetState_2(true);
			}
			
			// Every sprite is set to opaque white and every text mesh to full alpha, keeping its
			// colour, so the page is fully visible whatever its earlier fade.
			foreach(SpriteRenderer sr in PD[currPage-1].PD.GetComponentsInChildren<SpriteRenderer>())
			{
				sr.color = new Color(1f,1f,1f,1f);
			}
			
			foreach(TextMesh tm in PD[currPage-1].PD.GetComponentsInChildren<TextMesh>())
			{
				tm.color = new Color(tm.color.r, tm.color.g, tm.color.b,1f);
			}
		}
	}
	/// <summary>
	/// Kept in load and discovery order. A page's list position plus one is the number CurrentPage
	/// uses.
	/// </summary>
	List<Page> PD = new List<Page>();
	
	public int AllPage;
	// Use this for initialization
	void Start () {
		BD = this;
		
		//Регистрация загрузки
		CoreGame.SaveProfile.CompleteLoad += new WriteAndReadXML.Load(LoadDiary);
		
		
		
	}
	
	/// <summary>
	/// Meant to run once, as the CompleteLoad handler registered in Start. Pages are appended
	/// without clearing the list, so a second run would duplicate them. Each child of "Diary" is
	/// named after the scene object that holds its PageDiary.
	/// </summary>
	private void LoadDiary()
	{
		//Загрузка главного документа
		XD = XDocument.Load(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) +"/GarraRen/Weeping Skies/save/"+Profile.CurrentName+".ws");
		
		//Загрузка страниц дневника
		foreach(XmlNode node in CoreGame.SaveProfile.reader.DocumentElement.ChildNodes)
		{
			if(node.Name == "Diary")
			{
				foreach(XmlNode Page in node.ChildNodes)
				{
					PageDiary pd = GameObject.Find(Page.Name).GetComponent<PageDiary>();
					pd.numberPage = int.Parse(Page.Attributes.GetNamedItem("numberPage").Value.ToString());
					Page page = new Page();
					page.PD = pd;
					// SaveD writes "True" into a revealed state and leaves the other attribute
					// empty, so any non-empty value counts as revealed.
					if(Page.Attributes.GetNamedItem("State_1").Value == string.Empty) {
						page.State_1 = false;
					}else{
						page.State_1 = true;
					}

					
					if(Page.Attributes.GetNamedItem("State_2").Value == string.Empty) {
						page.State_2 = false;
					}else{
						page.State_2 = true;
					}
					page.First = Page.Attributes.GetNamedItem("First").Value.ToString();
					PD.Add(page);
				}
			}
		}
		AllPage = PD.Count;
		if(AllPage > 0)
		{
			// Each page first switches on the state recorded in First, then turns both states off.
			// Pages start hidden until CurrentPage shows one.
			foreach(Page pp in PD)
			{
				
				if(pp.First == "State_1")
				{
					pp.PD.SetState_1(true);
				}else{
					pp.PD.SetState_2(true);
				}
				pp.PD.SetState_1(false);
				pp.PD.SetState_2(false);
			}
	   		// Opens the diary on the most recently added page.
	   		CurrentPage = AllPage;
		}
	}
	
	
		
	/// <summary>
	/// Marks nameState as revealed on the named page. GetPage adds a record if the page is new. The
	/// drawing animation plays only when the state was not already revealed. The diary's collider
	/// stays off until that animation finishes.
	/// </summary>
	public void SaveDiary(string namePage, string nameState)
	{

		
		
		PageDiary pg = GameObject.Find(namePage).GetComponent<PageDiary>();
		Page pgSorc = GetPage(pg);
		pgSorc.PD = pg;
		// The two checks are independent, not else-if. Since nameState can equal only one of the
		// names, at most one branch runs.
		if(nameState == "State_1" && !pgSorc.State_1){
			pgSorc.State_1 = true;
			
			GetComponent<Collider2D>().enabled = false;
			
			AnimationObject newA = GameObject.Find("diaryClip").gameObject.AddComponent<AnimationObject>();
			newA.Delete = false;
			
			newA.FinishAnim +=delegate()
					{
						BaseDiary.BD.GetComponent<Collider2D>().enabled = true;
					};
			newA.PlayAnimation("drowing");
			
		}if(nameState == "State_2" && !pgSorc.State_2) {
			pgSorc.State_2 = true;
			
			GetComponent<Collider2D>().enabled = false;
			
			AnimationObject newB = GameObject.Find("diaryClip").gameObject.AddComponent<AnimationObject>();
			newB.Delete = false;
			
			newB.FinishAnim +=delegate()
					{
						BaseDiary.BD.GetComponent<Collider2D>().enabled = true;
					};
			newB.PlayAnimation("drowing");
		}
		
		// The touched page is given the current list size as its number. Three known pages plus a
		// new one give 4, and the view moves there. A page that was already known is also
		// renumbered to the last position.
		int y = PD.Count;
		pgSorc.PD.numberPage = y;
		CurrentPage = y;
		AllPage = PD.Count ;
		
		SaveD(namePage, nameState, y);
		
	}
	
	
	/// <summary>
	/// Same as the first overload, except that the animation depends only on movie. The state is
	/// set and saved even if it was already revealed.
	/// </summary>
	public void SaveDiary(string namePage, string nameState, bool movie)
	{

		if(movie)
		{
			GetComponent<Collider2D>().enabled = false;
			
			AnimationObject newA = GameObject.Find("diaryClip").gameObject.AddComponent<AnimationObject>();
			newA.Delete = false;
			
			newA.FinishAnim +=delegate()
					{
						BaseDiary.BD.GetComponent<Collider2D>().enabled = true;
					};
			newA.PlayAnimation("drowing");
		}
		
		
		
		
		PageDiary pg = GameObject.Find(namePage).GetComponent<PageDiary>();
		Page pgSorc = GetPage(pg);
		pgSorc.PD = pg;
		if(nameState == "State_1"){
			pgSorc.State_1 = true;
		}if(nameState == "State_2") {
			pgSorc.State_2 = true;
		}
		int y = PD.Count;
		pgSorc.PD.numberPage = y;
		CurrentPage = y;
		AllPage = PD.Count ;
		SaveD(namePage, nameState, y);
		
	}
	


/// <summary>
/// nameState must be an attribute name, "State_1" or "State_2". Otherwise GetNamedItem finds
/// nothing to write to. Number is stored only when the page element is first created.
/// </summary>
private void SaveD(string namePage, string nameState, int Number){
	
	// With no "Diary" element yet, the method creates one, saves and reloads XD, then calls
	// itself. The second pass finds the element and takes the else branch.
	if(XD.Element("head").Element("Diary") == null)
	{
		XmlNode Diary = CoreGame.SaveProfile.reader.CreateElement("Diary");
		(CoreGame.SaveProfile.reader.DocumentElement).AppendChild(Diary);
		CoreGame.SaveProfile.reader.Save(CoreGame.SaveProfile.PathSave+"/save/"+Profile.CurrentName+".ws");
		XD = XDocument.Load(CoreGame.SaveProfile.PathSave+"/save/"+Profile.CurrentName+".ws");
		SaveD(namePage, nameState, Number);
	}else{
		//Если такого элемента еще нет, то добавляем
		if(XD.Element("head").Element("Diary").Element(namePage) == null){

			XmlNode PageNode = CoreGame.SaveProfile.reader.CreateElement(namePage);
			XmlAttribute numberPage = CoreGame.SaveProfile.reader.CreateAttribute("numberPage");
			XmlAttribute State_1 = CoreGame.SaveProfile.reader.CreateAttribute("State_1");
			XmlAttribute State_2 = CoreGame.SaveProfile.reader.CreateAttribute("State_2");
			XmlAttribute First = CoreGame.SaveProfile.reader.CreateAttribute("First");
			numberPage.Value = Number.ToString();
			First.Value = nameState;
			PageNode.Attributes.Append (numberPage);
			PageNode.Attributes.Append (State_1);
			PageNode.Attributes.Append (State_2);
			PageNode.Attributes.Append (First);
			// bool.ToString gives "True". The other state attribute stays empty, which LoadDiary
			// reads as false.
			PageNode.Attributes.GetNamedItem(nameState).Value = true.ToString();
			(CoreGame.SaveProfile.reader.DocumentElement).SelectSingleNode("Diary").AppendChild(PageNode);
			CoreGame.SaveProfile.reader.Save(CoreGame.SaveProfile.PathSave+"/save/"+Profile.CurrentName+".ws");
			XD = XDocument.Load(CoreGame.SaveProfile.PathSave+"/save/"+Profile.CurrentName+".ws");
		}else {//Иначе
			
			
			(CoreGame.SaveProfile.reader.DocumentElement).SelectSingleNode("Diary").SelectSingleNode(namePage).Attributes.GetNamedItem(nameState).Value = true.ToString();
			CoreGame.SaveProfile.reader.Save(CoreGame.SaveProfile.PathSave+"/save/"+Profile.CurrentName+".ws");
			XD = XDocument.Load(CoreGame.SaveProfile.PathSave+"/save/"+Profile.CurrentName+".ws");
		}
	}	
}

	/// <summary>
	/// Matches by reference on the PageDiary. A new record is appended with PD unset, and both
	/// callers assign PD right after.
	/// </summary>
	private Page GetPage(PageDiary pd)
	{
		foreach(Page pp in PD)
		{
			if(pp.PD == pd)
			{
				return pp;
			}
		}
		Page ppp = new Page();
		PD.Add(ppp);
		return ppp;
	}
}
