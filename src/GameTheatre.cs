/*
 * While activeTheatre is true, draws caption text looked up by ID, scaled from a 1366x768 layout.
 * It fades in along with the loading fade and then switches to the base OnGUI. Sherlock_theatre
 * and Theatre_check use the instance held in GT to toggle it.
 */
using UnityEngine;
using System.Collections;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;
using static WriteAndReadXML;
using static CoreGame;


public class GameTheatre : MainGame 
{
	public static GameTheatre GT;
	string text;
	public bool activeTheatre;

	protected override void Start ()
	{
		GT = this;
		text = WRX.GetStringByID("s_7_Theatre");
		// At 1920x1080 this gives about (1.406, 1.406).
		scale.x = (float)Screen.width / 1366f;
		scale.y = (float)Screen.height / 768f;
		scale.z = 1f;
		
		textStyle.wordWrap = true;
		textStyle.fontSize = 18;
		textStyle.normal.textColor = new Color(1f ,0.84f ,0.33f , 1f);
		textStyle.contentOffset = new Vector2(0,-12);
		textStyle.alignment = TextAnchor.MiddleCenter;
		
		textStyleShadow.wordWrap = true;
		textStyleShadow.fontSize = 18;
		textStyleShadow.contentOffset = new Vector2(2,-14);
		textStyleShadow.alignment = TextAnchor.MiddleCenter;




		if(!GameObject.Find("StartGame").GetComponent<Collider2D>().enabled)
		{
			GUI_Panel.gp.HidePanel();
			activeTheatre = true;
			StartCoroutine("AlphaFrame");
		}
	}

	void OnGUI()
	{
		if(activeTheatre)
		{
			scale.x = (float)Screen.width / 1366f;
			scale.y = (float)Screen.height / 768f;
			
			if(Alpha < 0.9f)
			{
				GUI.color = new Color(Alpha,Alpha,Alpha,Alpha);
			}
			else
			{
				base.OnGUI();
			}

			// Установка матрицы
			Matrix4x4 rot = GUI.matrix;
			GUI.matrix = Matrix4x4.TRS(Vector3.zero,Quaternion.identity,scale);

			// The shadow is drawn first so the main text covers it; its offset places it 2 px
			// right and 2 px up.
			GUI.Label(new Rect(433,715,510,40), text, textStyleShadow);
			GUI.Label(new Rect(433,715,510,40), text, textStyle);

			GUI.matrix = rot;
		}

	}
	
	IEnumerator AlphaFrame()
	{
		// Alpha tracks the inverse of LoadScenes.Alpha, and the loop ends once that value reaches
		// 0.
		while(Alpha < 1f)
		{
			Alpha = 1 -  LoadScenes.Alpha;
			yield return null;
		}
	}
}
