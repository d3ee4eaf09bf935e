/*
 * Builds the shared set of IMGUI styles used by the menus: fonts, text colors, alignments and
 * background textures loaded from Resources. Most styles start as copies of CaptionTextStyle, or
 * of a style already derived from it, and then change a few settings. The constructor's order
 * therefore matters, because a source style must be fully set before it is copied. Marked
 * Serializable, so a field of this type can be stored and shown by Unity. Other code reads the
 * styles through their fields, e.g. CoreGame.gameStyle.TextStyle.
 */
using UnityEngine;

[System.Serializable]
public class GameStyles
{
	/// <summary>
	/// The constructor replaces these initializers for every style it rebuilds with new
	/// GUIStyle(...); only ScrollButton, ScrollRight and the two BtnOptions styles keep the
	/// instance created here.
	/// </summary>
	public GUIStyle BtnStyleLong = new GUIStyle();
	public GUIStyle BtnStyleLongManyText = new GUIStyle();
	public GUIStyle BtnStyleSmall = new GUIStyle();
	public GUIStyle BtnOptionsStyleSmall = new GUIStyle();
	public GUIStyle BtnOptionsStyleSmallActive = new GUIStyle();

	public GUIStyle CaptionTextStyle = new GUIStyle();
	public GUIStyle TextStyle = new GUIStyle();
	public GUIStyle ProfileFieldStyle = new GUIStyle();
	public GUIStyle ProfileAcceptFieldStyle = new GUIStyle();
	public GUIStyle TextField = new GUIStyle();
	public GUIStyle ScrollButton = new GUIStyle();
	public GUIStyle ScrollRight = new GUIStyle();
	public GUIStyle TextOptionsStyle = new GUIStyle();

	public GUIStyle btnTutorial = new GUIStyle();
	public GUIStyle btnCloseTutor = new GUIStyle();

	public GUIStyle btnCreditsLeft = new GUIStyle();
	public GUIStyle btnCreditsRight = new GUIStyle();
	public GUIStyle btnCreditsTextCaption = new GUIStyle();
	public GUIStyle btnCreditsText = new GUIStyle();

	public GUIStyle Intro = new GUIStyle();

	public GameStyles()
	{
		// Set first because it is the template for most styles below; its black text color in the
		// normal, active and hover states carries into every copy.
		CaptionTextStyle.font = Resources.Load<Font>("Fonts/220867");
		CaptionTextStyle.fontSize = 24;
		CaptionTextStyle.alignment = TextAnchor.UpperCenter;
		CaptionTextStyle.normal.textColor = new Color(0.0f, 0.0f, 0.0f, 1);
		CaptionTextStyle.active.textColor = new Color(0.0f, 0.0f, 0.0f, 1);
		CaptionTextStyle.hover.textColor = new Color(0.0f, 0.0f, 0.0f, 1);
		CaptionTextStyle.wordWrap = true;
		
		// The GUIStyle copy constructor makes an independent copy, so later edits to
		// CaptionTextStyle do not reach BtnStyleLong.
		BtnStyleLong = new GUIStyle(CaptionTextStyle); 
		// Resources.Load returns null when no asset exists at the path, which leaves that state
		// without a background.
		BtnStyleLong.normal.background = Resources.Load<Texture2D>("Menu/Buttons/change_player_knopka1");
		BtnStyleLong.active.background = Resources.Load<Texture2D>("Menu/Buttons/change_player_knopka1_najata");
		BtnStyleLong.hover.background = Resources.Load<Texture2D>("Menu/Buttons/change_player_knopka1_aktivna");
		BtnStyleLong.alignment = TextAnchor.MiddleCenter;
		BtnStyleLong.fontSize = 20;
		// Shifts the label up 4.5 and left 0.5 pixels inside the button; BtnStyleSmall uses the
		// same vertical shift without the horizontal one.
		BtnStyleLong.contentOffset = new Vector2(-0.5f, -4.5f);
		
		// Copied after BtnStyleLong is complete, so it keeps the long button's textures and offset
		// and changes only the text size.
		BtnStyleLongManyText = new GUIStyle(BtnStyleLong); 
		BtnStyleLongManyText.fontSize = 16;
		
		BtnStyleSmall = new GUIStyle(CaptionTextStyle); 
		BtnStyleSmall.normal.background = Resources.Load<Texture2D>("Menu/Buttons/change_player_knopka2_");
		BtnStyleSmall.active.background = Resources.Load<Texture2D>("Menu/Buttons/change_player_knopka2_najata");
		BtnStyleSmall.hover.background = Resources.Load<Texture2D>("Menu/Buttons/change_player_knopka2_aktivna");
		BtnStyleSmall.alignment = TextAnchor.MiddleCenter;
		BtnStyleSmall.fontSize = 20;
		BtnStyleSmall.contentOffset = new Vector2(0f, -4.5f);
		
		// Must be configured before btnCreditsTextCaption, btnCreditsText and Intro, which copy
		// it.
		TextStyle = new GUIStyle(CaptionTextStyle);
		TextStyle.fontSize = 18;
		// Only the normal state gets this warm color; active and hover keep the black inherited
		// from CaptionTextStyle.
		TextStyle.normal.textColor = new Color(1, 0.7f, 0.4f, 1);
		TextStyle.alignment = TextAnchor.MiddleCenter;

		btnCreditsTextCaption = new GUIStyle(TextStyle);
		btnCreditsTextCaption.normal.textColor = new Color(1, 0.78f, 0.32f, 1);

		btnCreditsText = new GUIStyle(TextStyle);
		btnCreditsText.normal.textColor = new Color(0.67f, 1, 0.89f, 1);
		
		// The same texture serves all three states, so the field does not change on hover or
		// press; ProfileAcceptFieldStyle differs only in its texture.
		ProfileFieldStyle = new GUIStyle(CaptionTextStyle);
		ProfileFieldStyle.normal.background = Resources.Load<Texture2D>("Menu/Buttons/change_player_textback1"); 
		ProfileFieldStyle.active.background = Resources.Load<Texture2D>("Menu/Buttons/change_player_textback1"); 
		ProfileFieldStyle.hover.background = Resources.Load<Texture2D>("Menu/Buttons/change_player_textback1"); 
		ProfileFieldStyle.alignment = TextAnchor.UpperLeft;
		ProfileFieldStyle.fontSize = 18;
		// Moves the text 30 pixels right and 3 down, so it starts inside the upper-left of the
		// field background.
		ProfileFieldStyle.contentOffset = new Vector2(30, 3);

		ProfileAcceptFieldStyle = new GUIStyle(CaptionTextStyle);
		ProfileAcceptFieldStyle.normal.background = Resources.Load<Texture2D>("Menu/Buttons/change_player_textback1_aktivna"); 
		ProfileAcceptFieldStyle.active.background = Resources.Load<Texture2D>("Menu/Buttons/change_player_textback1_aktivna"); 
		ProfileAcceptFieldStyle.hover.background = Resources.Load<Texture2D>("Menu/Buttons/change_player_textback1_aktivna");  
		ProfileAcceptFieldStyle.alignment = TextAnchor.UpperLeft;
		ProfileAcceptFieldStyle.fontSize = 18;
		ProfileAcceptFieldStyle.contentOffset = new Vector2(30, 3);
		
		TextField = new GUIStyle (CaptionTextStyle);
		TextField.normal.background = Resources.Load<Texture2D>("Menu/Buttons/confirm_textback"); 
		TextField.active.background = Resources.Load<Texture2D>("Menu/Buttons/confirm_textback_aktiven"); 
		TextField.hover.background = Resources.Load<Texture2D>("Menu/Buttons/confirm_textback");  
		// The focused state applies while the text field has keyboard focus, so the active texture
		// stays during typing.
		TextField.focused.background = Resources.Load<Texture2D>("Menu/Buttons/confirm_textback_aktiven");  
		TextField.alignment = TextAnchor.MiddleCenter;
		TextField.fontSize = 18;
		
		TextOptionsStyle = new GUIStyle (CaptionTextStyle);
		TextOptionsStyle.normal.textColor = new Color(1, 0.7f, 0.4f, 1);
		TextOptionsStyle.alignment = TextAnchor.MiddleLeft;
		TextOptionsStyle.fontSize = 18;
		TextOptionsStyle.wordWrap = true;
		
		// Built on the default instance rather than a copy, so these styles get no font, size or
		// text color from CaptionTextStyle.
		ScrollButton.normal.background = Resources.Load<Texture2D>("Menu/Buttons/options_polzunok"); 
		ScrollButton.active.background = Resources.Load<Texture2D>("Menu/Buttons/options_polzunok"); 
		ScrollButton.hover.background = Resources.Load<Texture2D>("Menu/Buttons/options_polzunok"); 
		
		ScrollRight.normal.background = Resources.Load<Texture2D>("Menu/Buttons/options_dorojka"); 
		ScrollRight.active.background = Resources.Load<Texture2D>("Menu/Buttons/options_dorojka"); 
		ScrollRight.hover.background = Resources.Load<Texture2D>("Menu/Buttons/options_dorojka"); 
		
		BtnOptionsStyleSmall.normal.background = Resources.Load<Texture2D>("Menu/Buttons/options_galochka1"); 
		BtnOptionsStyleSmall.hover.background = Resources.Load<Texture2D>("Menu/Buttons/options_galochka1"); 
		// Only the pressed state shows the second texture, while BtnOptionsStyleSmallActive shows
		// it in every state, so switching between the two styles changes the resting look.
		BtnOptionsStyleSmall.active.background = Resources.Load<Texture2D>("Menu/Buttons/options_galochka2"); 
		
		BtnOptionsStyleSmallActive.normal.background = Resources.Load<Texture2D>("Menu/Buttons/options_galochka2"); 
		BtnOptionsStyleSmallActive.hover.background = Resources.Load<Texture2D>("Menu/Buttons/options_galochka2"); 
		BtnOptionsStyleSmallActive.active.background = Resources.Load<Texture2D>("Menu/Buttons/options_galochka2"); 
		BtnOptionsStyleSmallActive.wordWrap = true;


		// No alignment is set here, so text keeps CaptionTextStyle's UpperCenter.
		btnTutorial = new GUIStyle(CaptionTextStyle); 
		btnTutorial.normal.background = Resources.Load<Texture2D>("Menu/Buttons/knopka");
		btnTutorial.hover.background = Resources.Load<Texture2D>("Menu/Buttons/knopka_svet");
		btnTutorial.active.background = Resources.Load<Texture2D>("Menu/Buttons/knopka_ten");

		btnCloseTutor = new GUIStyle(CaptionTextStyle); 
		btnCloseTutor.normal.background = Resources.Load<Texture2D>("Tutorial/krestik");
		btnCloseTutor.hover.background = Resources.Load<Texture2D>("Tutorial/krestik_svet");
		btnCloseTutor.active.background = Resources.Load<Texture2D>("Tutorial/krestik_ten");

		// The normal, hover and active states each use a different texture.
		btnCreditsLeft = new GUIStyle(CaptionTextStyle);
		btnCreditsLeft.normal.background = Resources.Load<Texture2D>("Menu/Buttons/options_polzunok_left_hover_right"); 
		btnCreditsLeft.hover.background = Resources.Load<Texture2D>("Menu/Buttons/options_polzunok_left_hover"); 
		btnCreditsLeft.active.background = Resources.Load<Texture2D>("Menu/Buttons/options_polzunok_left"); 

		btnCreditsRight = new GUIStyle(CaptionTextStyle);
		btnCreditsRight.normal.background = Resources.Load<Texture2D>("Menu/Buttons/options_polzunok_right");
		btnCreditsRight.hover.background = Resources.Load<Texture2D>("Menu/Buttons/options_polzunok_right_hover");
		btnCreditsRight.active.background = Resources.Load<Texture2D>("Menu/Buttons/options_polzunok_right1111");

		// Copies TextStyle, so it keeps the warm normal color and centered alignment at a larger
		// size.
		Intro = new GUIStyle(TextStyle);
		Intro.fontSize = 26;
	}
}
