/*
 * While GlobalConstant._lupeInHand is set, moves a magnifier sprite with the mouse and tints it by
 * its distance to the object tagged HiddenEffect. Near that object the effect's activate animation
 * plays, and farther away its deactivate animation plays. A click while near reveals the object
 * tagged HiddenObject by enabling its collider and retagging it HINT.
 */
using UnityEngine;

public class Lupa_script : MonoBehaviour
{   public GameObject _lupaTexture;
    public float dist;

    public Vector2 _mouPos;
    public Vector2 _hidObj = Vector2.zero;
    private GameObject hidenObject;

    // Update is called once per frame
    void Update()
    {
        if (GlobalConstant._lupeInHand)
        {
            _DistToTarg();
            Vector3 MouseScene = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            _lupaTexture.transform.position = new Vector3(MouseScene.x, MouseScene.y, -5f);
            // dist is the distance divided by 5, e.g. 2 world units gives dist 0.4 and a colour of
            // red 0.6, blue 0.4.
            _lupaTexture.GetComponent<SpriteRenderer>().color = new Color(1 - dist, 0, 0 + dist, 10);
        }
    }

    /// <summary>
    ///Цвет курсора от расстояния
    /// </summary>
    private void _DistToTarg()
    // Расстояние от курсора до объекта
    {

        if (hidenObject == null)
        {
            // The first frame only looks the target up; distance is measured from the next frame
            // on.
            hidenObject = GameObject.FindWithTag("HiddenEffect");

        }
        else
        {
            Vector3 MouseScene = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            _mouPos = new Vector2(MouseScene.x, MouseScene.y);
            _hidObj = new Vector3(hidenObject.transform.position.x, hidenObject.transform.position.y);



            // A target exactly at the origin counts as none and gets dist 1000.
            if (_hidObj != Vector2.zero)
            {
                dist = Vector2.Distance(_hidObj, _mouPos) / 5;
            }
            else
                dist = 1000;
            // dist under 0.1 means within 0.5 world units; exactly 0.1 runs neither branch. Either
            // branch starts a new coroutine each frame.
            if ((dist < 0.1f & GlobalConstant._lupeInHand == true))
            {

                StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.FindWithTag("HiddenEffect").transform, "lupa_effect_activate"));
                if (Input.GetMouseButtonDown(0))
                {
                    GameObject.FindWithTag("HiddenObject").GetComponent<Collider2D>().enabled = true;
                    GameObject.FindWithTag("HiddenObject").tag = "HINT";
                    _hidObj = Vector3.zero;

                }
            }
            else if ((dist > 0.1f & GlobalConstant._lupeInHand == true))
            {
                
                StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.FindWithTag("HiddenEffect").transform, "lupa_effect_deactivate"));
            }
        }
    }




}
