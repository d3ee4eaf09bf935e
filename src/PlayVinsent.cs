/*
 * Animates a character with pairs of colour and alpha movie textures, moving between states
 * through the action delegate, whose contents run when the current Play coroutine finishes.
 * Hovering turns the character toward the viewer (LookLoc, TurnMe, LookMe) and leaving turns it
 * back (TurnLoc, LookLoc); Turn leads to GoOff and then Sleep, and WakeUp returns to TurnLoc or
 * LookMe. The shared Loop flag ends a looping clip: clearing it lets Play leave its loop and run
 * the queued step.
 */
using UnityEngine;
using System.Collections;
using System.Reflection.Emit;
using System.Collections.Generic;
using System;

/// <summary>
/// Проигрывает состояния Винсента
/// </summary>

public class PlayVinsent : MonoBehaviour {
	public MovieTexture ClipWakeUp;
	public MovieTexture AlphaWakeUp;

	public MovieTexture ClipTurning;
	public MovieTexture AlphaTurning;

	public MovieTexture ClipTurningRevers;
	public MovieTexture AlphaTurningRevers;

	public MovieTexture ClipSleep;
	public MovieTexture AlphaSleep;

	public MovieTexture ClipGoOff;
	public MovieTexture AlphaGoOff;

	public MovieTexture ClipLook;					//Проигрыш смотрения на Ф
	public MovieTexture AlphaLook;

	public MovieTexture ClipLookLoc;				//Проигрыш повернувшись к камере
	public MovieTexture AlphaLookLoc;

	public VinsentState vinsentState;
	public bool Loop;
	public bool sleep;
	GameObject vinsent;
	bool focusVins;
	public System.Action action;

	/// <summary>
	/// Возможные состояния Вансента
	/// </summary>
	public enum VinsentState
	{
		LookLoc,
		LookMe,
		TurnLoc,
		TurnMe,
		sleep,
		WakeUp,
		GoOff
	}

	public static PlayVinsent Vins;

	/// <summary>
	/// Включение или отключение Винсента
	/// </summary>
	/// <param name="state">Если <c>true</c> включить</param>
	public void SetActive(bool state){
		if(state){
			// Turning on does nothing while Bratavan is leaving or asleep.
			if (vinsentState != VinsentState.GoOff && vinsentState != VinsentState.sleep) {
				Loop = true;
				vinsentState = VinsentState.LookLoc;
				StartCoroutine(Play(ClipLookLoc, AlphaLookLoc, true, true));
			}
		}
		else
			vinsent.GetComponent<MeshRenderer>().enabled = state;
	}

	void Start(){
		vinsent = GameObject.Find("Vinsent");
		Vins = this;
	}

	void OnMouseEnter(){
		if(GlobalConstant._Bratavan){
			focusVins = true;
			if(vinsentState == VinsentState.LookLoc){
				// Clearing Loop stops the idle LookLoc clip at once, since it is the only clip
				// played with breaking set, so TurnMe starts without waiting for the clip to end.
				action += TurnMe;
				Loop = false;
			}
		}
	}

	void OnMouseExit(){
		if(GlobalConstant._Bratavan){
			focusVins = false;
			if(((vinsentState == VinsentState.LookMe && !sleep)  || (vinsentState == VinsentState.TurnMe && !sleep))){
				// Clear drops a LookMe that TurnMe may have queued, so the turn back replaces it;
				// the current clip finishes its pass before TurnLoc runs.
				Clear();
				action += TurnLoc;
				Loop = false;
			}
		}
	}

	void LookLoc(){
		action -= LookLoc;
		vinsentState = VinsentState.LookLoc;
		Loop = true;
		StartCoroutine(Play(ClipLookLoc, AlphaLookLoc, true, true));
	}

	void LookMe(){
		action -= LookMe;
		vinsentState = VinsentState.LookMe;
		Loop = true;
		StartCoroutine(Play(ClipLook, AlphaLook, true, false));
	}

	void TurnMe(){
		action -= TurnMe;
		if (vinsentState != VinsentState.GoOff) {
			vinsentState = VinsentState.TurnMe;
			Loop = true;
			StartCoroutine(Play(ClipTurning, AlphaTurning, false, false));
			// LookMe is added one frame later because this method runs inside Play's action call,
			// which sets action to null right afterwards; adding it immediately would wipe it out.
			StartCoroutine(WaitFrame(LookMe));
		}
	}

	void TurnLoc(){
		action -= TurnLoc;
		if (vinsentState != VinsentState.GoOff) {
			vinsentState = VinsentState.TurnLoc;
			Loop = true;
			StartCoroutine(Play(ClipTurningRevers, AlphaTurningRevers, false, false));
			StartCoroutine(WaitFrame(LookLoc));
		}
	}

	public void Turn(){
		action -= Turn;
		vinsentState = VinsentState.TurnMe;
		Loop = true;
		StartCoroutine(Play(ClipTurning, AlphaTurning, false, false));
		StartCoroutine(WaitFrame(GoOff));
	}

	public void GoOff(){
		action -= GoOff;
		vinsentState = VinsentState.GoOff;
		Loop = true;
		StartCoroutine(Play(ClipGoOff, AlphaGoOff, false, false));
		StartCoroutine(WaitFrame(Sleep));
	}

	void Sleep(){
		action -= Sleep;
		vinsentState = VinsentState.sleep;
		Loop = true;
		StartCoroutine(Play(ClipSleep, AlphaSleep, true, false));
	}

	public void WakeUp(){
		sleep = false;
		action -= WakeUp;
		vinsentState = VinsentState.WakeUp;
		Loop = true;
		StartCoroutine(Play(ClipWakeUp, AlphaWakeUp, false, false));
		if(!focusVins){
			StartCoroutine(WaitFrame(TurnLoc));
		}
		else{
				StartCoroutine(WaitFrame(LookMe));
			}
	}

	public void Clear(){
		if(action != null)
			action = null;
	}

	IEnumerator Play(MovieTexture mt, MovieTexture mt_2, bool loop, bool breaking){

		mt.loop = loop;
		mt_2.loop = loop;
		mt.Play();
		mt_2.Play();
		yield return null;
		yield return null;
		yield return null;
		yield return null;
		yield return null;
		yield return null;
		vinsent.renderer.material.mainTexture = mt;
		vinsent.renderer.material.SetTexture("_MainTex", mt);
		vinsent.renderer.material.SetTexture("_AlphaTex", mt_2);
		if (GlobalConstant._Bratavan) {
			vinsent.GetComponent<MeshRenderer>().enabled = true;
		}
		// The loop runs while the clip plays, or while both Loop and loop are set. With Loop true,
		// a stopped clip is restarted by hand. With Loop false, looping is turned off so the clip
		// ends, or it stops at once if breaking is set.
		while(mt.isPlaying || (Loop && loop)){
			if(!Loop){
				mt.loop = Loop;
				mt_2.loop = Loop;
			}
			if(!mt.isPlaying && Loop){
				mt.Stop();
				mt_2.Stop();
				mt.Play();
				mt_2.Play();
			}
			if(!Loop && breaking){
				mt.Stop();
				mt_2.Stop();
			}
			yield return null;
		}
		mt.Stop();
		mt_2.Stop();
		// The queued next step runs once and is cleared, so any later step must be added after
		// this point.
		if (action != null) {
			action();
			action = null;
		}
	}

	IEnumerator WaitFrame(System.Action act){
		yield return null;
		action += act;
	}
}
