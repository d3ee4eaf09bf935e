/*
 * Asks whether to use tutorials. Start loads the Yes/No text and a black texture and forces
 * ShowTutorial on. OnGUI draws a half-transparent full-screen backdrop, the panel, the text and
 * two buttons. Yes keeps tutorials on, shows Tutorial_2 and stores 1 under the profile's _Tutor
 * key; No stores 2 and turns GlobalConstant.Tutorial off.
 */
using UnityEngine;

public class StartTutorial :  MainTutorial {
 
  protected Rect btnOk;
  protected Rect btnExit;
  private Rect FullBack;
  private Texture2D fullBack;
  private string okey;
  private string noup;
 
  protected override void Start() {
    base.Start();
    okey = CoreGame.WRX.GetStringByID("Yes");
    noup = CoreGame.WRX.GetStringByID("No");
    fullBack = Resources.Load<Texture2D>("GUI_materials/black");
    ShowTutorial=true;
	}

  protected override void OnGUI() {
    // Shown until answered, while tutorials are enabled.
    if (ShowTutorial && GlobalConstant.Tutorial){
      GUI.depth = 15;
      // Both axes use width/1366, so the layout scales evenly. At 1920 pixels wide the factor is
      // about 1.41.
      scale.x = Screen.width /1366f;
      scale.y = Screen.width /1366f;
      scale.z = 1;
      // The previous GUI.matrix is saved here and restored after drawing.
      Matrix4x4 backupMatrix = GUI.matrix;
      GUI.matrix = Matrix4x4.TRS(Vector3.zero,Quaternion.identity,scale);
      GUI.color = new Color(1f,1f,1f,0.5f);
      GUI.DrawTexture(FullBack,fullBack);
      GUI.color = new Color(1f,1f,1f,1f);
      GUI.DrawTexture(posTutorial,back);
      GUI.Label(posTextTurorial,ID, CoreGame.gameStyle.TextStyle);    
      if (GUI.Button(btnOk,okey,CoreGame.gameStyle.BtnStyleLong)){
        GlobalConstant.Tutorial=true;
        GameObject.Find("Tutorial_2").GetComponent<MainTutorial>().ShowTutorial=true;
        ShowTutorial=false;
        // PlayerPrefs.Save writes the stored choice out right away.
        PlayerPrefs.SetInt(Profile.CurrentName+"_Tutor", 1);
        PlayerPrefs.Save();
      }
      if (GUI.Button(btnExit, noup, CoreGame.gameStyle.BtnStyleLong)){
        PlayerPrefs.SetInt(Profile.CurrentName+"_Tutor", 2);
        ShowTutorial=false;
        GlobalConstant.Tutorial=false;
        PlayerPrefs.Save();
      }
      GUI.matrix = backupMatrix;
    }
  }

  protected override void Calculation() {
    float offsetX =433;
    float offsetY =200; 
    // Rects are in the scaled 1366-wide space, so the 1900 by 1000 backdrop more than covers it.
    FullBack = new Rect(0,0,1900,1000);
    posTutorial = new Rect(offsetX,offsetY,500,295);
    posTextTurorial = new Rect(offsetX+35,offsetY+40,425,100);
    // Both buttons are 180 wide, at offsets 60 and 270, which leaves a 30-unit gap between them.
    btnOk= new Rect(offsetX+60  ,offsetY+150,180,70);
    btnExit= new Rect(offsetX+270,offsetY+150,180,70);
	}
}
