/*
 * Plays an Animator state on this object and, once the state has ended, fires FinishAnim a single
 * time and then removes this component. Both PlayAnimation overloads start a coroutine that waits
 * 0.1 s so the Animator has entered the state, then polls layer 0 each frame until the state name
 * no longer matches.
 */
using System.Collections;
using UnityEngine;

public class AnimationObject : MonoBehaviour
{
    public delegate void Click();
    public bool Delete = true;
    public event Click FinishAnim;
    public void PlayAnimation( string name){
        StartCoroutine(FinishAnimation(name));
    }
    public void PlayAnimation( string name, float time)
    {
        StartCoroutine(FinishAnimation(name,time));
    }


    private IEnumerator FinishAnimation( string name) {

        GetComponent<Animator>().Play(name);

        Animator animator = GetComponent<Animator>();
        yield return new WaitForSeconds(0.1f);
        // The this != null check uses Unity's destroyed-object comparison, so the loop also ends
        // if the component is removed meanwhile.
        while ( this != null && animator.GetCurrentAnimatorStateInfo(0).IsName(name)) {
            yield return null;
        }
        if (FinishAnim != null)
        {
            FinishAnim();
            FinishAnim = null;
        }

        Destroy(this);
    }
    private IEnumerator FinishAnimation(string name,float time)
    {
        

        // Starts the state on layer 0 at a normalized time, e.g. 0.5 begins halfway through the
        // clip.
        GetComponent<Animator>().Play(name, 0, time);

        Animator animator = GetComponent<Animator>();
        yield return new WaitForSeconds(0.1f);
        while (this != null && animator.GetCurrentAnimatorStateInfo(0).IsName(name))
        {
            yield return null;
        }
        if (FinishAnim != null)
        {
            FinishAnim();
            FinishAnim = null;
        }

        Destroy(this);
    }
}
