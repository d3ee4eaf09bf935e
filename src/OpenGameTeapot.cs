using UnityEngine;
using System.Collections;

public class OpenGameTeapot : MainGame
{
	private bool showGUI;

	private bool state;

	public bool State
	{
		get
		{
			return state;
		}
		set
		{
			state = value;
		}
	}

	protected override void Start ()
	{
		Alpha = 1;

		textGame = CoreGame.WRX.GetStringByID("TeapotGame");

		scale.x = Screen.width / 1366f;
		scale.y = Screen.height / 768f;
		scale.z = 1;

		textStyle.wordWrap = true;
		textStyle.fontSize = 18;
		textStyle.normal.textColor = new Color (1f, 0.84f, 0.33f, 1f);
		textStyle.contentOffset = new Vector2(0, -12);
		textStyle.alignment = TextAnchor.MiddleCenter;
		
		textStyleShadow.wordWrap = true;
		textStyleShadow.fontSize = 18;
		textStyleShadow.contentOffset = new Vector2(2, -14);
		textStyleShadow.alignment = TextAnchor.MiddleCenter;
	}

	private void OnMouseDown()
	{
		if (State)
		{
            GetComponent<KP_action>().eventOpenKP += () => {
				Open();
			};

            GetComponent<KP_action>().eventCloseKP += () => {
				Close();
			};
		}
	}

	protected override void OnGUI ()
	{
		if (showGUI)
		{
			scale.x = Screen.width/1366f;

			scale.y = Screen.height/768f;

			if (Alpha < .9f)
			{
                GUI.color = new Color(Alpha, Alpha, Alpha, Alpha);
			}
			else
			{
				base.OnGUI();
			}

            Matrix4x4 svMat = GUI.matrix;

            GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
			
            GUI.Label (new Rect (433,715,510,40), textGame, textStyleShadow);
            GUI.Label (new Rect (433,715,510,40), textGame, textStyle);

            GUI.matrix = svMat;
		}
	}

	#if UNITY_EDITOR
	void Update () 
	{
		if (GameConfig.Cheats && Input.GetKeyDown("p") && showGUI)
		{
			PartTeapot.CompleteGame();
		}
	}
	#endif

	public void Open()
	{
		showGUI = true;

		RecoveryHint.RH.SetActive(false);
		RecoveryHint.RH.SetActiveGame(true);

		RecoveryHint.RH.GetComponent<HintCompleteGame>().complite += () => {
			PartTeapot.CompleteGame();
            RecoveryHint.RH.SetActiveGame(false);
            RecoveryHint.RH.SetActive(true);

            GUI_Panel.gp.ShowPanel();
		};

		GUI_Panel.gp.HidePanel();
	}

	public IEnumerator Show()
	{
		foreach (ChangeColor cc in FindObjectsOfType(typeof(ChangeColor)))
		{
            cc.GetComponent<SpriteRenderer>().material.shader = Shader.Find("Particles/Additive");
            yield return new WaitForSeconds(0.2f);
            cc.GetComponent<SpriteRenderer>().material.shader = Shader.Find("Sprites/Default");
		}

        GameObject rb = GameObject.Find("rychka_brush");
		rb.GetComponent<SpriteRenderer>().material.shader = Shader.Find("Particles/Additive");
		yield return new WaitForSeconds(0.2f);
		rb.GetComponent<SpriteRenderer>().material.shader = Shader.Find("Sprites/Default");

        GameObject teapot = GameObject.Find("i08_teapot");
        teapot.GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.6f);
        teapot.GetComponent<SpriteRenderer>().enabled = false;
	}

	public void Close()
	{
		showGUI = false;

        RecoveryHint.RH.SetActiveGame(false);
        RecoveryHint.RH.SetActive(true);

        GUI_Panel.gp.ShowPanel();
	}
}
