/*
 * Runs the recharge clocks for the hint button; Start stores the instance in the static RH.
 * SetActive shows Clock and adds FindHint a frame later. It then resumes the saved progress of
 * "prodress_go" from its normalized time, or makes the hint usable at once when the progress is 1
 * or the mode is Expert. FinishAnimation saves progress as it plays. When the clip ends, it saves
 * 1, enables the collider and queues WakeUp if PlayVinsent sleeps. Recovery resets progress to 0
 * and restarts the clock. SetActiveGame and RecoveryGame do the same for ClockGame with
 * HintCompleteGame, without saving progress.
 */
using UnityEngine;
using System.Collections;
using static CoreGame;

public class RecoveryHint : MonoBehaviour 
{
    public GameObject Clock;
    public GameObject ClockGame;
    /// <summary>
    /// Normalized time of prodress_go, where 1 means fully charged.
    /// </summary>
    private float timeHint;
    public static RecoveryHint RH;
	
    void Start()
    {
        RH = this;
    }
    public void SetActive(bool state)
    {
        Clock.SetActive(state);
        if (state)
        {
            StartCoroutine(AddComponent());            
            timeHint = SaveProfile.LoadHintProgress();
            // Example: a saved 0.4 resumes the clock at 40% in non-Expert modes. Expert enables
            // the collider at once whatever was saved.
            if (timeHint != 1f)
            {
                if (GlobalConstant.mode != GlobalConstant.Mode.Expert)
                {
                    Debug.Log("load");
                    PlayVinsent.Vins.Turn();
                    PlayVinsent.Vins.Loop = false;
                    StartCoroutine(FinishAnimation("prodress_go", timeHint));
                }
                else
                {
                    GetComponent<Collider2D>().enabled = true;
                    PlayVinsent.Vins.SetActive(true);
                }
            }
            else
            {
                // At full charge a sleeping PlayVinsent gets WakeUp queued, and the clock jumps to
                // state_complette.
                if (PlayVinsent.Vins.vinsentState == PlayVinsent.VinsentState.sleep)
                {
                    PlayVinsent.Vins.Clear();
                    PlayVinsent.Vins.action += PlayVinsent.Vins.WakeUp;
                    PlayVinsent.Vins.Loop = false;
                }
                GetComponent<Collider2D>().enabled = true;
                PlayVinsent.Vins.SetActive(true);
                Clock.GetComponent<Animator>().Play("state_complette");
            }
        }
        else
        {            
            // Removing the hint clock also removes its FindHint component.
            Destroy(GetComponent<FindHint>());
        }
    }
    IEnumerator AddComponent()
    {
        yield return null;
        gameObject.AddComponent<FindHint>();
    }
    public void SetActiveGame(bool state)
    {
        ClockGame.SetActive(state);
        if (state)
        {
            // While PlayVinsent is looking or turning, its queue is cleared and Turn is queued.
            if (PlayVinsent.Vins.vinsentState == PlayVinsent.VinsentState.LookLoc || PlayVinsent.Vins.vinsentState == PlayVinsent.VinsentState.TurnLoc)
            {
                PlayVinsent.Vins.Clear();
                PlayVinsent.Vins.action += PlayVinsent.Vins.Turn;
                PlayVinsent.Vins.Loop = false;
            }
            else
                if (PlayVinsent.Vins.vinsentState == PlayVinsent.VinsentState.GoOff && PlayVinsent.Vins.vinsentState == PlayVinsent.VinsentState.sleep)
                {
                    PlayVinsent.Vins.action += PlayVinsent.Vins.GoOff;
                    PlayVinsent.Vins.Loop = false;
                }

            // HintCompleteGame is added at once, unlike FindHint, which waits a frame.
            gameObject.AddComponent<HintCompleteGame>();
            if (GlobalConstant.mode != GlobalConstant.Mode.Expert)
            {
                GetComponent<Collider2D>().enabled = false;
                StartCoroutine(RecoveryGame("prodress_go"));
            }
            else
                GetComponent<Collider2D>().enabled = true;
        }
        else
        {
            Destroy(GetComponent<HintCompleteGame>());
        }
    }
    IEnumerator FinishAnimation(string name, float time)
    {
        Clock.GetComponent<Animator>().Play(name, 0, time);
        float t = time;
        Animator animator = Clock.GetComponent<Animator>();
        // Casual plays at double speed and Standart at normal speed. Any other mode keeps the
        // animator's current speed.
        if (GlobalConstant.mode == GlobalConstant.Mode.Casual)
            animator.speed = 2;
        if (GlobalConstant.mode == GlobalConstant.Mode.Standart)
            animator.speed = 1;
        // The short wait lets the Animator enter the state before the IsName check controls the
        // loop.
        yield return new WaitForSeconds(0.1f);

        while (Clock != null && animator.GetCurrentAnimatorStateInfo(0).IsName(name))
        {
            t = animator.GetCurrentAnimatorStateInfo(0).normalizedTime;
            // Saves only after at least 0.1 of progress. Example: starting at 0.4, a reading of
            // 0.52 saves 0.52 and the next save needs more than 0.62.
            if (t - time > 0.1f)
            {
                time = t;
                SaveProfile.SaveHintProgress(time);
            }
            yield return null;
        }
        // Completion is handled only while Clock is active. It saves 1, wakes PlayVinsent if
        // sleeping and re-enables the hint collider.
        if (Clock.activeSelf)
        {
            Debug.Log("rec");
            if (PlayVinsent.Vins.vinsentState == PlayVinsent.VinsentState.sleep)
            {
                PlayVinsent.Vins.action += PlayVinsent.Vins.WakeUp;
                PlayVinsent.Vins.Loop = false;

            }
            SaveProfile.SaveHintProgress(1f);
            GetComponent<Collider2D>().enabled = true;
        }
    }

    /// <summary>
    /// Uses a fixed integer speed, and saves 1 only at the end, with no saves along the way.
    /// </summary>
    IEnumerator FinishAnimation(string name, float time, int Speed)
    {
        Clock.GetComponent<Animator>().Play(name, 0, time);
        float t = time;
        Animator animator = Clock.GetComponent<Animator>();
        animator.speed = Speed;
        yield return new WaitForSeconds(0.1f);

        while (Clock != null && animator.GetCurrentAnimatorStateInfo(0).IsName(name))
        {
            t = animator.GetCurrentAnimatorStateInfo(0).normalizedTime;
            if (t - time > 0.1f)
            {
                time = t;
            }
            yield return null;
        }
        if (Clock != null)
        {
            SaveProfile.SaveHintProgress(1f);
            if (PlayVinsent.Vins.vinsentState == PlayVinsent.VinsentState.sleep)
            {
                PlayVinsent.Vins.action += PlayVinsent.Vins.WakeUp;
                PlayVinsent.Vins.Loop = false;

            }
            GetComponent<Collider2D>().enabled = true;
        }
    }

    /// <summary>
    /// The collider stays off until the clock refills from 0, and 0 is saved so a reload restarts
    /// from empty.
    /// </summary>
    public void Recovery()
    {
        GetComponent<Collider2D>().enabled = false;
        SaveProfile.SaveHintProgress(0f);
        timeHint = 0f;
        StartCoroutine(FinishAnimation("prodress_go", timeHint)); 
    }

    /// <summary>
    /// Same as Recovery, but plays the clock at speed x.
    /// </summary>
    public void Recovery(int x)
    {
        GetComponent<Collider2D>().enabled = false;
        SaveProfile.SaveHintProgress(0f);
        timeHint = 0f;
        StartCoroutine(FinishAnimation("prodress_go", timeHint, x));
    }

    IEnumerator RecoveryGame(string name)
    {
        ClockGame.GetComponent<Animator>().Play(name);
        Animator animator = ClockGame.GetComponent<Animator>();
        // In Casual the game clock runs at half speed, the opposite of the hint clock.
        if (GlobalConstant.mode == GlobalConstant.Mode.Casual)
            animator.speed = 0.5f;
        if (GlobalConstant.mode == GlobalConstant.Mode.Standart)
            animator.speed = 1f;
        yield return new WaitForSeconds(0.1f);

        // No progress is saved, so the game clock starts again from the beginning on the next
        // SetActiveGame.
        while (ClockGame != null && animator.GetCurrentAnimatorStateInfo(0).IsName(name))
        {
            yield return null;
        }
        if (ClockGame.activeSelf)
        {
            if (PlayVinsent.Vins.vinsentState == PlayVinsent.VinsentState.sleep)
            {
                PlayVinsent.Vins.action += PlayVinsent.Vins.WakeUp;
                PlayVinsent.Vins.Loop = false;
            }
            GetComponent<Collider2D>().enabled = true;
        }
    }
}
