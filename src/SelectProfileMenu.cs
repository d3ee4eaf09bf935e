/*
 * Profile selection window drawn with immediate-mode GUI. Each time it is shown or hidden,
 * Calculation reloads its textures, strings and the five row rectangles. It also reloads the
 * profile list from Profile and applies the current profile's cursor setting. Clicking a row only
 * changes the local highlight in nameProfile. OK commits that highlight to Profile.CurrentName,
 * loads its volumes into MenuOptions.MO, and opens either the create dialog or the main menu.
 * Delete and Create hide this window and open MenuInput in the matching mode. Buttons respond only
 * once the fade-in has set Enabled.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// класс содержит методы для вызова окна выбора профиля
/// </summary>
public class SelectProfileMenu : MonoBehaviour {
	private Rect background;
	private Rect OkayRect;
	private Rect CanselRect;
	private Rect CreateRect;
	private Rect DeleteRect;
	private Rect FullBack;
	
	private Texture2D fullBack;
	
	private string nameProfile;
	private Texture2D back;
	private Vector3 scale;
	
	private string Okay;
	private string nameWindow;
	private string Create;
	private string Delete;
	
	
	private bool showWindow;
	private bool Enabled;
	
	/// <summary>
	/// posProfilers and listProfilers are indexed together, one rectangle per listed profile.
	/// </summary>
	private List <Rect> posProfilers = new List <Rect>();
	private List <string> listProfilers = new List <string>();
	
	private float alpha;
	
	public static SelectProfileMenu SPM;
	
	public bool ShowWindow{
		get {return showWindow;}
		set {
			Calculation();
			Debug.Log("Select Prof "+value);
			if(value) StartCoroutine(Show());
			else StartCoroutine(Hide());	
		}
	}

	private void Start () {
		SPM = this;
	}
	
	private void Calculation() {
		back = Resources.Load("Menu/SelectProfile/change_player_background") as Texture2D;
		fullBack = Resources.Load("GUI_materials/black") as Texture2D;
		nameProfile = Profile.CurrentName;
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so a profile with no saved setting gets
		// SystemCursors false.
		if(PlayerPrefs.GetInt(Profile.CurrentName +"_SystemCursor") == 0){
			GlobalConstant.SystemCursors = false;
		}
		else {
			GlobalConstant.SystemCursors = true;
		}		
		
		Okay = CoreGame.WRX.GetStringByID("Ok");
		Create = CoreGame.WRX.GetStringByID("Create");
		Delete = CoreGame.WRX.GetStringByID("Delete");
		nameWindow = CoreGame.WRX.GetStringByID("SelectProfile");
		
		FullBack = new Rect(0, 0, 1920, 1080);
		OkayRect = new Rect(610, 550, 155, 96);
		CreateRect = new Rect(460, 440, 224, 108);
		DeleteRect = new Rect(689, 440, 224, 108);
		CanselRect = new Rect(620, 102, 150, 100);
		background = new Rect(430, 59, 514, 618);
		
		posProfilers.Clear();
		// Rows are 45 units apart starting at y 174, so the fifth row sits at y 354. The drawing
		// loop indexes these rectangles by profile position, so it depends on the list holding at
		// most five names.
		for(int i = 0; i < 5; i++) {
			posProfilers.Add(new Rect(481, 174+(i*45), 419, 38));
		}
		listProfilers = Profile.GetListProfile();
	}
	
	
	public void SetActive(bool state) {
		if(state) {
			GUI.enabled = state;
			GUI.color = new Color(1, 1, 1, 1);
			Enabled = true;
		}else {
			Enabled = false;
		}
	}
	
	public void OnGUI() {
		if (ShowWindow) {
			// A higher GUI.depth draws further back, so this window sits behind the depth-2
			// windows.
			GUI.depth = 5;
			scale.x = Screen.width / 1366.0f;
			scale.y = Screen.width / 1366.0f;
			scale.z = 1.0f;
			Matrix4x4 T = GUI.matrix;
			GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
			
			GUI.color = new Color(1,1,1, alpha - (0.5f * alpha));
			GUI.DrawTexture(FullBack, fullBack);
			
			GUI.color = new Color(1,1,1, alpha);
			GUI.DrawTexture(background, back);
			
			if (GUI.Button(OkayRect, Okay, CoreGame.gameStyle.BtnStyleSmall) && Enabled) {
				Profile.CurrentName = nameProfile;
				// Volumes are read only when a name is selected. A missing key yields 0.
				if(Profile.CurrentName != string.Empty) { 
					MenuOptions.MO.vol_1 = PlayerPrefs.GetFloat(Profile.CurrentName +"_Volume_1");
					MenuOptions.MO.vol_2 = PlayerPrefs.GetFloat(Profile.CurrentName +"_Volume_2");
					MenuOptions.MO.vol_3 = PlayerPrefs.GetFloat(Profile.CurrentName +"_Volume_3");
				}
					
				ShowWindow = false;
				
				if(PlayerPrefs.GetInt(Profile.CurrentName +"_SystemCursor") == 0){
					GlobalConstant.SystemCursors = false;
				}
				else {
					GlobalConstant.SystemCursors = true;
				}
				
				// The count is the one captured by Calculation when the window was last shown or
				// hidden. An empty list sends the player straight to profile creation.
				if(listProfilers.Count == 0) {
					MenuInput.MI.Open(MenuInput.TypeWindow.CreatePlayer);
				}
				else {
					MainMenu.MM.ShowWindow = true;
				}
			}
			
			// Deletion needs a current profile. The highlighted name is made current first, so the
			// delete dialog opens for that profile.
			if (GUI.Button(DeleteRect, Delete, CoreGame.gameStyle.BtnStyleLong) && Enabled && (Profile.CurrentName != string.Empty)) {
				Profile.CurrentName = nameProfile;
				ShowWindow = false;
				MenuInput.MI.Open(MenuInput.TypeWindow.Delete);
			}
			
			// The count check keeps the profile list within the five available rows.
			if (GUI.Button(CreateRect, Create, CoreGame.gameStyle.BtnStyleLong) && Enabled && (listProfilers.Count < 5)) {
				ShowWindow = false;
				MenuInput.MI.Open(MenuInput.TypeWindow.CreatePlayer);
			}
			
			GUI.Label(CanselRect, nameWindow,  CoreGame.gameStyle.CaptionTextStyle);
			for(int i = 0; i < listProfilers.Count; i++) {
				// The highlighted row is drawn with the accept style. Clicking a row only updates
				// nameProfile.
				if(listProfilers[i] != nameProfile) {
					if (GUI.Button(posProfilers[i], listProfilers[i], CoreGame.gameStyle.ProfileFieldStyle) && Enabled) {
						nameProfile = listProfilers[i];					
					}
				}
				else {
					if (GUI.Button(posProfilers[i], listProfilers[i], CoreGame.gameStyle.ProfileAcceptFieldStyle) && Enabled) {
						nameProfile = listProfilers[i];					
					}
				}
			}

			GUI.matrix = T;
		}
	}
	
	//--------------ANIMATION--------------
	private IEnumerator Show( ) {		
		showWindow = true;
		alpha = 0;
		while (alpha < 1) {
			alpha += 4*Time.deltaTime;
		    yield return null;
		}
		// Enabled is set only after alpha reaches 1, about 0.25 s after showing.
		Enabled = true;
	}
	
	private IEnumerator Hide () {
		// Input is cut off at the start of the fade-out, but drawing continues until showWindow is
		// cleared.
		Enabled = false;
		alpha = 1;
		while (alpha > 0) {
			alpha -= 4*Time.deltaTime;
		    yield return null;
		}
		showWindow = false;	
	}

}
