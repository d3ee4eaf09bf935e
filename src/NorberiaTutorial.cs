/*
 * Shows a tutorial step with a bouncing arrow and a fixed layout. It hands off to Tutorial_3 when
 * s_first's ComplexPick raises Pick. A right or middle click, or Escape, shows this step again,
 * hides Tutorial_3 and attaches another hand-off handler.
 */
using UnityEngine;

public class NorberiaTutorial : MainTutorial {
 
  protected override void MoveArrow() {
    if (ShowTutorial && GlobalConstant.Tutorial) {
      arrow.GetComponent<SpriteRenderer>().enabled = true;
      StartCoroutine(MoveTo(arrow.transform.position+new Vector3(0.5f,0f,0f),arrow.transform.position-new Vector3(0.5f,0f,0f),arrow.transform));
    }
  }

  private void Update() {
    // Each such input adds a new delegate to Pick, so repeated presses stack handlers that all run
    // on the next pick.
    if ((Input.GetMouseButtonDown(1)||Input.GetMouseButtonDown(2)||Input.GetKeyDown("escape"))) {
      try{
        ShowTutorial=true;
        GameObject.Find("Tutorial_3").GetComponent<MainTutorial>().ShowTutorial=false;
        GameObject.Find("s_first").GetComponent<ComplexPick>().Pick+= delegate {
          ShowTutorial=false;
          // Unlike the handler in Calculation, this one checks that Tutorial_3 still exists.
          if (GameObject.Find("Tutorial_3")!=null){
            GameObject.Find("Tutorial_3").GetComponent<MainTutorial>().ShowTutorial=true;    
          }
        };
      }
      catch{
      }
    }
  }

  protected override void Calculation() {
    try{
      // Calculation attaches the first hand-off. The try/catch lets the layout still be set when
      // s_first or its ComplexPick is missing.
      GameObject.Find("s_first").GetComponent<ComplexPick>().Pick+= delegate {
        ShowTutorial=false;
        GameObject.Find("Tutorial_3").GetComponent<MainTutorial>().ShowTutorial=true;
      };
    }
    catch{}
    float offsetX =500;
    float offsetY =100;

    posTutorial = new Rect(offsetX,offsetY,500,295);
    posTextTurorial = new Rect(offsetX+50,offsetY+40,400,100);
    btnSkip= new Rect(offsetX+130,offsetY+190,43,40);
    posTextSkip = new Rect(offsetX+175,offsetY+180,200,50);
    posExitTutor = new Rect(offsetX+440,offsetY+30,43,40);
	}  
}
