/*
 * Lays out a tutorial panel with skip and close controls in a fixed arrangement anchored at
 * (500,100), and shows a bouncing arrow while the tutorial is active.
 */
using UnityEngine;

/// <summary>
/// Same arrow and layout as NorberiaTutorial, without the s_first hand-off.
/// </summary>
public class BratavanTutorial : MainTutorial {
 

  protected override void MoveArrow() {
    if (ShowTutorial && GlobalConstant.Tutorial) {
      arrow.GetComponent<SpriteRenderer>().enabled = true;
      // The arrow travels between points 0.5 units to the right and left of where it stands when
      // this runs, using the inherited MoveTo coroutine.
      StartCoroutine(MoveTo(arrow.transform.position+new Vector3(0.5f,0f,0f),arrow.transform.position-new Vector3(0.5f,0f,0f),arrow.transform));
    }
  }
  protected override void Calculation() {
    float offsetX =500;
    float offsetY =100;

    posTutorial = new Rect(offsetX,offsetY,500,295);
    posTextTurorial = new Rect(offsetX+50,offsetY+40,400,100);
    btnSkip= new Rect(offsetX+130,offsetY+190,43,40);
    posTextSkip = new Rect(offsetX+175,offsetY+180,200,50);
    posExitTutor = new Rect(offsetX+440,offsetY+30,43,40);
	}  
}
