/*
 * Tracks the five telescope parts and, once all are set, runs a one-time completion sequence.
 * Tele1 to Tele5 set the flags through the _tele properties, and Update polls them every frame. On
 * completion it blocks input, writes saves for this level and for scene06, and fades a glow in
 * through Z1. It then plays a movie in Z2, and the movie's end clears the screen overlay.
 */
using UnityEngine;
using System.Collections;

public class Telescop_check : MonoBehaviour
{

        /// <summary>
        /// This starts true and is cleared on completion, so the sequence in Update runs only once
        /// per instance.
        /// </summary>
        public bool checkCondTele = true;

        public bool tele1;

        /// <summary>
        /// These properties simply wrap the public fields. The Tele scripts set them and save them
        /// by property name, e.g. _tele1.
        /// </summary>
        public bool _tele1 {
                get {
                        return tele1;
                }
                set {
                        tele1 = value;
                }
        }

        public bool tele2;

        public bool _tele2 {
                get {
                        return tele2;
                }
                set {
                        tele2 = value;
                }
        }

        public bool tele3;

        public bool _tele3 {
                get {
                        return tele3;
                }
                set {
                        tele3 = value;
                }
        }

        public bool tele4;

        public bool _tele4 {
                get {
                        return tele4;
                }
                set {
                        tele4 = value;
                }
        }

        public bool tele5;

        public bool _tele5 {
                get {
                        return tele5;
                }
                set {
                        tele5 = value;
                }
        }

        public bool _checkCondTele {
                get {
                        return checkCondTele;
                }
                set {
                        checkCondTele = value;
                }
        }

        private static WindowPickItem.CloseMove re;

        private void Update ()
        {
                // The block runs on the first frame where all five part flags and checkCondTele
                // are true.
                if (_tele1 && _tele2 && _tele3 && _tele4 && _tele5 && _checkCondTele) {
                        // It is cleared first, so later frames skip this block while the fade
                        // coroutine is still running.
                        _checkCondTele = false;
                        // Blocks input during the fade. Z1 unblocks it once the fade finishes.
                        GameObject.Find ("FullBlock").GetComponent<Collider2D> ().enabled = true;
                        StartCoroutine ("Z1");
                        gameObject.GetComponent<AudioSource> ().Play ();
                        GameObject.Find ("zone_KP_teleskop").GetComponent<Collider2D> ().enabled = false;
                        CoreGame.SaveProfile.SaveXML ("zone_KP_teleskop", Application.loadedLevelName);
                        CoreGame.SaveProfile.SaveXML ("zKP_teleskop", Application.loadedLevelName);
                       
                        GameObject.Find ("a07_loftteleskop").GetComponent<SpriteRenderer> ().enabled = true;
                        CoreGame.SaveProfile.SaveXML ("a07_loftteleskop", "SpriteOn", Application.loadedLevelName);
                       
                        // Changes scene06's location state on the global map.
                        GlobalMap.GM.GetLocations ("scene06").CurState = Location.StateLocation.openActivate;
                      
                        // From here on, the saves are keyed to scene06 rather than the loaded
                        // level. They record collider, sprite, hint, animation and StartEvent06
                        // parameter states for that scene.
                        CoreGame.SaveProfile.SaveXML ("i06_figure", "Collider", "scene06");
                        CoreGame.SaveProfile.SaveHint ("i06_figure", true, true, 0, "scene06");
                        CoreGame.SaveProfile.SaveXML ("i06_figure", "SpriteOn", "scene06");  
                        CoreGame.SaveProfile.SaveXML ("i06_keypodval", "Collider", "scene06");
                        CoreGame.SaveProfile.SaveHint ("i06_keypodval", true, true, 0, "scene06");
                        CoreGame.SaveProfile.SaveHint ("zone_KP_altar", true, true, 0, "scene06");
                        CoreGame.SaveProfile.SaveXML ("i06_keypodval", "SpriteOn", "scene06"); 
                        GameObject.Find ("Previus").GetComponent<HintChangeScene> ().SetActive (true, true);
                        CoreGame.SaveProfile.SaveAnimationState("stoika","parpucel_subzero","scene06");
                        CoreGame.SaveProfile.SaveParam ("Background", "StartEvent06", "_mordared", true, "scene06");
                        CoreGame.SaveProfile.SaveXML ("zone_KP_altar", "Collider", "scene06");
                        CoreGame.SaveProfile.SaveXML ("zona_rap4", "scene06");
                        // The object is deactivated last, because GameObject.Find skips inactive
                        // objects and the earlier lookup of this name needs it active.
                        GameObject.Find ("zone_KP_teleskop").SetActive (false);
                }
        }

        private IEnumerator Z1 ()
        {
        
                // Fades a07_tele_svet_ves in from 0 to 1 at half a unit per second, which takes
                // about 2 seconds.
                SpriteRenderer glowpart = GameObject.Find ("a07_tele_svet_ves").GetComponent<SpriteRenderer> ();
                float i = 0f;
        
                while (i < 1f) {
                        i += Time.deltaTime * 0.5f;
                        glowpart.color = new Color (i, i, i, i);
                        // Yielding a plain value like true waits one frame, the same as yielding
                        // null.
                        yield return true;
                }
                GameObject.Find ("FullBlock").GetComponent<Collider2D> ().enabled = false;
    
                StartCoroutine ("Z2");
        
        }

        private void Z2 ()
        {
                // The overlay turns opaque white before the movie plays. The second finish handler
                // makes it fully transparent again.
                SpriteRenderer fullBlock = GameObject.Find ("FullBlock").GetComponent<SpriteRenderer> ();
                fullBlock.color = new Color (1f, 1f, 1f, 1f);
                // Closes the KP currently recorded in GlobalConstant.currentOpenedKP.
                KP_action.currKP.KP_nowClose (GlobalConstant.currentOpenedKP);
                GameObject.Find ("Movies").GetComponent<Movie> ().Play ();
                GameObject.Find ("Movies").GetComponent<Movie> ().EventFinishMovie += delegate ()
                        {
                                // When the movie ends, page11 is recorded in the diary as State_1.
                                BaseDiary.BD.SaveDiary ("page11", "State_1");
                        };
                GameObject.Find ("Movies").GetComponent<Movie> ().EventFinishMovie += delegate ()
                {
                        fullBlock.color = new Color (0f, 0f, 0f, 0f);
                };
        }
}
