/*
 * Prepares each newly loaded scene through OnLevelWasLoaded. It applies the saved menu volumes to
 * tagged audio sources, hides the Blockirator overlay, resets the cursor and starts the LoadBlock
 * fade-in. It then loads the scene's saved data from CoreGame.SaveProfile, keyed by the loaded
 * level name. Finally, the NAME_GAME value picks one mini-game block. That block reads renderer
 * and collider states to tell whether the mini-game is running, finished or not yet started, and
 * wires RecoveryHint and the GUI panel to match. These checks run after the Load* calls, so they
 * see whatever state those calls have applied.
 */
using UnityEngine;
using System.Collections;

public class LoadGame : LoadScenes {
	
	/// <summary>
	/// Selects which mini-game block runs on load. An empty string, or a value matching none of the
	/// listed names (for example "GAME_6"), skips every block.
	/// </summary>
	public string NAME_GAME;
	
	void OnLevelWasLoaded(int level){
		
		// Action sounds get vol_2, recovery sounds vol_1 and music vol_3. Each empty catch
		// swallows any exception, such as one from a tagged object without an AudioSource, so the
		// remaining objects still get their volume.
		GameObject[] goAction = GameObject.FindGameObjectsWithTag("Action_Snd");
		foreach(GameObject a in goAction){
			try{
				a.GetComponent<AudioSource>().volume = MenuOptions.MO.vol_2;
			}catch{}
		}
		
		GameObject[] goRecovery = GameObject.FindGameObjectsWithTag("Recovery_Snd");
		foreach(GameObject a in goRecovery){
			try{
				a.GetComponent<AudioSource>().volume = MenuOptions.MO.vol_1;
			}catch{}
		}
		
		GameObject[] goMusic = GameObject.FindGameObjectsWithTag("Music_Snd");
		foreach(GameObject a in goMusic){
			try{
				a.GetComponent<AudioSource>().volume = MenuOptions.MO.vol_3;
			}catch{}
		}
		
		// Turns the Blockirator overlay fully off: its script, its collider, and its colour alpha
		// set to 0. Each line looks the object up by name again.
		GameObject.Find("Blockirator").GetComponent<Blockirator_script>().enabled = false;
		GameObject.Find("Blockirator").GetComponent<Collider2D>().enabled = false;
		GameObject.Find("Blockirator").GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0f);
		
		Cursor.SetCursor(null, Vector2.zero, CursorMode.Auto);
		// The coroutine is started by its string name, so renaming LoadBlock without changing this
		// string breaks the fade-in.
		StartCoroutine("LoadBlock");
		CursorChange.Cursor.SC = CursorChange.StateCursor.Default;
		
		// All five loads use the current scene name as the key.
		CoreGame.SaveProfile.LoadScenes(Application.loadedLevelName);
		CoreGame.SaveProfile.LoadKP(Application.loadedLevelName);
		CoreGame.SaveProfile.LoadParam(Application.loadedLevelName);
		CoreGame.SaveProfile.LoadHint(Application.loadedLevelName);
		CoreGame.SaveProfile.LoadAnimationState(Application.loadedLevelName);
		
		// With no object tagged HiddenObject in the scene, the loupe hint is turned off.
		if(GameObject.FindWithTag("HiddenObject") == null){
			GameObject.Find("GUI_loupe").GetComponent<HintInScene>().State = false;
		}
		
		if(NAME_GAME!=""){
			// GAME_1 counts as started when i2's renderer is enabled. If Complete_Game's renderer
			// is also enabled, the game is finished: the OnCamera component is destroyed and
			// MainGame is marked complete. Otherwise the hint switches to game mode and the panel
			// hides.
			if(NAME_GAME == "GAME_1"){
				if(GameObject.Find("i2").GetComponent<SpriteRenderer>().enabled){
					GlobalConstant.Game_1 = true;
					if(!GameObject.Find("Complete_Game").GetComponent<SpriteRenderer>().enabled){
						GUI_Panel.gp.HidePanel();
						RecoveryHint.RH.SetActive(false);
						RecoveryHint.RH.SetActiveGame(true);
						// When HintCompleteGame raises complite, the handler calls the mini-game's
						// CompliteGame. The handler is added again on every load of this scene.
						RecoveryHint.RH.GetComponent<HintCompleteGame>().complite += delegate () {
							OnCamera.OC.CompliteGame();
						};
					}else{
						Destroy(OnCamera.OC);
						FindObjectOfType<MainGame>().completeGame = true;
					}
				}
				// Unlike the other blocks, this ComplexHint check runs whether or not i2 is
				// enabled. SetActive(true, true) is called once for each player item whose go is
				// the hint's ActiveItem.
				ComplexHint item = (ComplexHint)FindObjectOfType(typeof(ComplexHint));
				foreach(Item i in CoreGame.player.Items){
					if(i.go == item.ActiveItem)
						item.SetActive(true, true);
				}
			}
		}
		
		if(NAME_GAME!=""){
			if(NAME_GAME == "GAME_2"){
				Debug.Log(GameObject.Find("Shpaga").GetComponent<SpriteRenderer>().enabled);
				// For GAME_2, a disabled Complete_Game collider means the game is in progress. An
				// enabled one means it is finished.
				if(GameObject.Find("Shpaga").GetComponent<SpriteRenderer>().enabled){
					GlobalConstant.Game_2 = true;
					if(!GameObject.Find("Complete_Game").GetComponent<Collider2D>().enabled){
						RecoveryHint.RH.SetActive(false);
						RecoveryHint.RH.SetActiveGame(true);
						RecoveryHint.RH.GetComponent<HintCompleteGame>().complite += delegate () {
							Game_camera_02.GC.CompliteGame();
						};
						GUI_Panel.gp.HidePanel();
					}else{
						FindObjectOfType<MainGame>().completeGame = true;
					}
					// This reads the same collider as the earlier check, so it runs exactly when
					// the finished branch above ran. In that case Main moves 5 units up and the
					// camera game component is destroyed.
					if(GameObject.Find("Complete_Game").GetComponent<Collider2D>().enabled){
						Transform _main = GameObject.Find("Main").transform;
						Vector3 _v = new Vector3(_main.position.x, _main.position.y + 5f, _main.position.z);
						_main.position = _v;
						Destroy(Game_camera_02.GC);
					}
				}else{
					ComplexHint item = (ComplexHint)FindObjectOfType(typeof(ComplexHint));
					foreach(Item i in CoreGame.player.Items){
						if(i.go == item.ActiveItem)
							item.SetActive(true, true);
					}
				}
			}
		}
		
		if(NAME_GAME!=""){
			if(NAME_GAME == "GAME_3"){
				// Here the test is inverted: GAME_3 is in progress when otorvano_1's renderer is
				// disabled.
				if(!GameObject.Find("otorvano_1").GetComponent<SpriteRenderer>().enabled){
					GlobalConstant.Game_3 = true;
					RecoveryHint.RH.SetActive(false);
					RecoveryHint.RH.SetActiveGame(true);
					RecoveryHint.RH.GetComponent<HintCompleteGame>().complite += delegate () {
						Game_03_Camera.GC.CompliteGame();
					};
					GUI_Panel.gp.HidePanel();
					
					// CountMark drops by one for each visible Finish-tagged object. For example, 2
					// visible marks reduce it by 2.
					foreach(GameObject go in GameObject.FindGameObjectsWithTag("Finish")){
						if(go.GetComponent<SpriteRenderer>().enabled)
							Camera.main.GetComponent<Game_03_Camera>().CountMark--;
					}
					
				}else{
					ComplexHint item = (ComplexHint)FindObjectOfType(typeof(ComplexHint));
					foreach(Item i in CoreGame.player.Items){
						if(i.go == item.ActiveItem)
							item.SetActive(true, true);
					}
				}
			}
		}
		
		if(NAME_GAME!=""){
			if(NAME_GAME == "GAME_4"){
				// GAME_4 is in progress when StarGame's collider is disabled. Play is called
				// straight after the completion handler is attached.
				if(!GameObject.Find("StarGame").GetComponent<Collider2D>().enabled){
					GlobalConstant.Game_4 = true;
					RecoveryHint.RH.SetActive(false);
					RecoveryHint.RH.SetActiveGame(true);
					RecoveryHint.RH.GetComponent<HintCompleteGame>().complite += delegate () {
						Game_04.Game.CompliteGame();
					};
					GUI_Panel.gp.HidePanel();
					Game_04.Game.Play();
				}else{
					ComplexHint item = (ComplexHint)FindObjectOfType(typeof(ComplexHint));
					foreach(Item i in CoreGame.player.Items){
						if(i.go == item.ActiveItem)
							item.SetActive(true, true);
					}
				}
			}
		}
		
		if(NAME_GAME!=""){
			if(NAME_GAME == "GAME_5"){
				// GAME_5 has three states. An enabled StartGame collider means not started. A
				// disabled StartGame collider with an enabled zone_MI_IE collider means finished,
				// so debris is hidden and completeGame is set. Otherwise the game is in progress
				// and Play is called.
				if(!GameObject.Find("StartGame").GetComponent<Collider2D>().enabled){
					if(GameObject.Find("zone_MI_IE").GetComponent<Collider2D>().enabled){
						GameObject.Find("debris").SetActive(false);
						Game_05_camera.GC.completeGame = true;
					}else{
						GlobalConstant.Game_5 = true;
						RecoveryHint.RH.SetActive(false);
						RecoveryHint.RH.SetActiveGame(true);
						RecoveryHint.RH.GetComponent<HintCompleteGame>().complite += delegate () {
							Game_05_camera.GC.CompliteGame();
						};
						GUI_Panel.gp.HidePanel();
						Game_05_camera.GC.Play();
					}
				}else{
					ComplexHint item = (ComplexHint)FindObjectOfType(typeof(ComplexHint));
					foreach(Item i in CoreGame.player.Items){
						if(i.go == item.ActiveItem)
							item.SetActive(true, true);
					}
				}
			}
		}
		
		if(NAME_GAME!=""){
			if(NAME_GAME == "GAME_7"){
				// A disabled StartGame collider marks GAME_7 as in progress.
				if(!GameObject.Find("StartGame").GetComponent<Collider2D>().enabled){
					GlobalConstant.Game_7 = true;
					RecoveryHint.RH.SetActive(false);
					RecoveryHint.RH.SetActiveGame(true);
					RecoveryHint.RH.GetComponent<HintCompleteGame>().complite += delegate () {
						Game_07_camera.GC.CompliteGame();
					};
					GUI_Panel.gp.HidePanel();
				}else{
					ComplexHint item = (ComplexHint)FindObjectOfType(typeof(ComplexHint));
					foreach(Item i in CoreGame.player.Items){
						if(i.go == item.ActiveItem)
							item.SetActive(true, true);
					}
				}
			}
		}
		
		if(NAME_GAME!=""){
			if(NAME_GAME == "GAME_8"){
				// GAME_8 is in progress when Block's collider is disabled. HINT-tagged renderers
				// are hidden, and every child renderer under HINT1-tagged objects is shown.
				if(!GameObject.Find("Block").GetComponent<Collider2D>().enabled){
					GlobalConstant.Game_8 = true;
					foreach(GameObject go in GameObject.FindGameObjectsWithTag("HINT")){
						go.GetComponent<SpriteRenderer>().enabled = false;
					}
					foreach(GameObject go in GameObject.FindGameObjectsWithTag("HINT1")){
						foreach(SpriteRenderer go_1 in go.GetComponentsInChildren<SpriteRenderer>()){
							go_1.enabled = true;
						}
					}
					RecoveryHint.RH.SetActive(false);
					RecoveryHint.RH.SetActiveGame(true);
					RecoveryHint.RH.GetComponent<HintCompleteGame>().complite += delegate () {
						Camera_game_10.GC.CompliteGame();
					};
					GUI_Panel.gp.HidePanel();
				}else{
					// This block checks every ComplexHint in the scene, not just the first one
					// found.
					foreach(ComplexHint item in FindObjectsOfType(typeof(ComplexHint))){
						foreach(Item i in CoreGame.player.Items){
							if(i.go == item.ActiveItem)
								item.SetActive(true, true);
						}
					}
				}
			}
		}
		
		if(NAME_GAME!=""){
			if(NAME_GAME == "GAME_9"){
				if(!GameObject.Find("StartGame").GetComponent<Collider2D>().enabled){
					// When i21mi_fang's collider is enabled, GAME_9 counts as finished:
					// completeGame is set and the camera game component is destroyed.
					if(!GameObject.Find("i21mi_fang").GetComponent<Collider2D>().enabled){
						GlobalConstant.Game_9 = true;
						RecoveryHint.RH.SetActive(false);
						RecoveryHint.RH.SetActiveGame(true);
						RecoveryHint.RH.GetComponent<HintCompleteGame>().complite += delegate () {
							GameOnCamera09.GC.CompliteGame();
						};
						GUI_Panel.gp.HidePanel();
					}else{
						GameOnCamera09.GC.completeGame = true;
						Destroy(GameOnCamera09.GC);
					}
				}else{
					ComplexHint item = (ComplexHint)FindObjectOfType(typeof(ComplexHint));
					foreach(Item i in CoreGame.player.Items){
						if(i.go == item.ActiveItem)
							item.SetActive(true, true);
					}
				}
			}
		}
		
		if(NAME_GAME!=""){
			if(NAME_GAME == "GAME_10"){
				// GAME_10's completion is handled by Game_11_camera.
				if(!GameObject.Find("StartGame").GetComponent<Collider2D>().enabled){
					GlobalConstant.Game_10 = true;
					RecoveryHint.RH.SetActive(false);
					RecoveryHint.RH.SetActiveGame(true);
					RecoveryHint.RH.GetComponent<HintCompleteGame>().complite += delegate () {
						Game_11_camera.GC.CompliteGame();
					};
					GUI_Panel.gp.HidePanel();
				}else{
					ComplexHint item = (ComplexHint)FindObjectOfType(typeof(ComplexHint));
					foreach(Item i in CoreGame.player.Items){
						if(i.go == item.ActiveItem)
							item.SetActive(true, true);
					}
				}
			}
		}
		
		if(NAME_GAME!=""){
			if(NAME_GAME == "GAME_13"){
				// GAME_13's completion is handled by Camera_13.
				if(!GameObject.Find("StartGame").GetComponent<Collider2D>().enabled){
					GlobalConstant.Game_13 = true;
					RecoveryHint.RH.SetActive(false);
					RecoveryHint.RH.SetActiveGame(true);
					RecoveryHint.RH.GetComponent<HintCompleteGame>().complite += delegate () {
						Camera_13.GC.CompliteGame();
					};
					GUI_Panel.gp.HidePanel();
				}else{
					ComplexHint item = (ComplexHint)FindObjectOfType(typeof(ComplexHint));
					foreach(Item i in CoreGame.player.Items){
						if(i.go == item.ActiveItem)
							item.SetActive(true, true);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Fades FullBlock from opaque white to transparent while MainGame.Alpha rises from 0. At 2
	/// units per second this takes about 0.5 s; with a deltaTime of 0.02 it takes 25 frames. The
	/// last step can push i slightly below 0, so Alpha can end just above 1.
	/// </summary>
	IEnumerator LoadBlock(){
		SpriteRenderer sr = GameObject.Find("FullBlock").GetComponent<SpriteRenderer>();
		MainGame mg = FindObjectOfType<MainGame>();
		float i = 1;
		while(i > 0f){
			i -= Time.deltaTime * 2;
			mg.Alpha = 1 - i;
			sr.color = new Color(i, i, i, i);
			yield return null;
		}
		// FullBlock's collider is disabled only after the fade, so clicks are blocked until the
		// scene is fully visible.
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
	}
	
}
