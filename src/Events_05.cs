/*
 * Wires this scene's reactions in Start: what happens once the loupe finds its target, and what
 * happens when i05_puzzle02, i05_greben or i05_scope03 fires lastPick. It also sets which scene
 * sprites are hidden after i05_greben, i05_scope03 and i05_machete are picked. Each reaction
 * changes objects looked up by name and saves the change under the loaded scene name. The lookups
 * in Start are null-checked, so items absent from the scene get no handler.
 */
using UnityEngine;
using System.Collections;

public class Events_05 : MonoBehaviour {

    /// <summary>
    /// Runs after a scene load. If Page9_trig exists, the diary's page9 entry is set to State_1 and
    /// Page9_trig is saved for this scene.
    /// </summary>
    void OnLevelWasLoaded()
    {
        if (GameObject.Find("Page9_trig") != null)
        {
            BaseDiary.BD.SaveDiary("page9","State_1");
            CoreGame.SaveProfile.SaveXML("Page9_trig", Application.loadedLevelName);
        }
    }

    void Start()
    {
        // ClearEvent is called on the shared Loupe.loupe before this scene adds its FindItem
        // handler below.
        Loupe.loupe.ClearEvent();
        // When the loupe finds the item, the hidden and search effects stop and the zone_lupa_ask
        // prompt is removed. The tagged HiddenObject and AskSled become clickable. ActiveState
        // plays on lakov_sled with FullBlock enabled until Z4 disables it.
        Loupe.loupe.FindItem += () =>
            {   AnimatorEdit.StartAnimation(GameObject.FindWithTag("HiddenEffect").transform, "lupa_effect_deactivate");
                AnimatorEdit.StartAnimation(GameObject.Find("finding_effect").transform, "state_activate");
                AnimatorEdit.StartAnimation(GameObject.Find("tuman_iskatel").transform, "tuman_lupa_off");

                GameObject.Find("zone_lupa_ask").SetActive(false);
                CoreGame.SaveProfile.SaveXML("zone_lupa_ask", Application.loadedLevelName);
                CoreGame.SaveProfile.SaveAnimationState("tuman_iskatel", "tuman_lupa_off", Application.loadedLevelName);

                GameObject.FindWithTag("HiddenObject").GetComponent<Collider2D>().enabled = true;
                // The tagged object's own name is the save key, so the saved Collider entry
                // follows whichever object carries the HiddenObject tag.
                CoreGame.SaveProfile.SaveXML(GameObject.FindWithTag("HiddenObject").name, "Collider", Application.loadedLevelName);

                CoreGame.SaveProfile.SaveAnimationState("lakov_sled", "ReadyState", Application.loadedLevelName);
                GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
           
                // AddComponent creates a new AnimationObject each time this handler runs, and Z4
                // is attached to its FinishAnim before playback starts.
                AnimationObject anim = GameObject.Find("lakov_sled").AddComponent<AnimationObject>();
                GameObject.Find("AskSled").GetComponent<Collider2D>().enabled = true;
                CoreGame.SaveProfile.SaveXML("AskSled", WriteAndReadXML.Parametrs.ColliderOn, Application.loadedLevelName);
                anim.FinishAnim += Z4;
                anim.PlayAnimation("ActiveState");                        
        };
        // The three lastPick handlers below do the same work. Each shows LESTNICA_BROKEN with its
        // collider on, plays its lestnica animation, hides a05_ladder_down and saves these
        // changes. Whichever of these items fires lastPick reveals the ladder.
        GameObject puzzleLast = GameObject.Find ("i05_puzzle02");
        if (puzzleLast != null)
        puzzleLast.GetComponent<LastPick>().lastPick += () =>
            {
                // ShowAsk's OnMouseDown is called directly, as if the broken ladder had been
                // clicked.
                GameObject.Find("LESTNICA_BROKEN").GetComponent<ShowAsk>().OnMouseDown();
                GameObject.Find ("LESTNICA_BROKEN").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find ("LESTNICA_BROKEN").GetComponent<Animator>().Play("lestnica");
                GameObject.Find ("LESTNICA_BROKEN").GetComponent<Collider2D>().enabled = true;

                CoreGame.SaveProfile.SaveXML("LESTNICA_BROKEN", WriteAndReadXML.Parametrs.ColliderOn, Application.loadedLevelName);
                CoreGame.SaveProfile.SaveXML("LESTNICA_BROKEN", WriteAndReadXML.Parametrs.SpriteOn, Application.loadedLevelName);

                GameObject.Find("a05_ladder_down").GetComponent<SpriteRenderer>().enabled = false;
                CoreGame.SaveProfile.SaveXML("a05_ladder_down", WriteAndReadXML.Parametrs.SpriteOff, Application.loadedLevelName);
        };
        GameObject grebenLast = GameObject.Find ("i05_greben");
        if (grebenLast != null)
        grebenLast.GetComponent<LastPick>().lastPick += () =>
        {
                GameObject.Find("LESTNICA_BROKEN").GetComponent<ShowAsk>().OnMouseDown();
                GameObject.Find ("LESTNICA_BROKEN").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find ("LESTNICA_BROKEN").GetComponent<Collider2D>().enabled = true;
                CoreGame.SaveProfile.SaveXML("LESTNICA_BROKEN", WriteAndReadXML.Parametrs.ColliderOn, Application.loadedLevelName);
                GameObject.Find ("LESTNICA_BROKEN").GetComponent<Animator>().Play("lestnica");
                
                CoreGame.SaveProfile.SaveXML("LESTNICA_BROKEN", WriteAndReadXML.Parametrs.SpriteOn, Application.loadedLevelName);
                GameObject.Find("a05_ladder_down").GetComponent<SpriteRenderer>().enabled = false;
                CoreGame.SaveProfile.SaveXML("a05_ladder_down", WriteAndReadXML.Parametrs.SpriteOff, Application.loadedLevelName);
        };
        GameObject scopeLast = GameObject.Find ("i05_scope03");
        if (scopeLast != null)
        scopeLast.GetComponent<LastPick>().lastPick += () =>
        {
                GameObject.Find("LESTNICA_BROKEN").GetComponent<ShowAsk>().OnMouseDown();
                GameObject.Find ("LESTNICA_BROKEN").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find ("LESTNICA_BROKEN").GetComponent<Animator>().Play("lestnica");
                GameObject.Find ("LESTNICA_BROKEN").GetComponent<Collider2D>().enabled = true;
                CoreGame.SaveProfile.SaveXML("LESTNICA_BROKEN", WriteAndReadXML.Parametrs.ColliderOn, Application.loadedLevelName);


                CoreGame.SaveProfile.SaveXML("LESTNICA_BROKEN", WriteAndReadXML.Parametrs.SpriteOn, Application.loadedLevelName);
                GameObject.Find("a05_ladder_down").GetComponent<SpriteRenderer>().enabled = false;
                CoreGame.SaveProfile.SaveXML("a05_ladder_down", WriteAndReadXML.Parametrs.SpriteOff, Application.loadedLevelName);
        };

        GameObject greben = GameObject.Find ("i05_greben");
        if (greben != null)
        {
            greben.GetComponent<PickItem>().eventPick += () =>
            {
                // StartCoroutine with a string finds this class's Z1 coroutine by name at run
                // time, so renaming Z1 breaks the call without a compile error.
                StartCoroutine("Z1");             
            };
        }

        GameObject scope = GameObject.Find ("i05_scope03");
        if (scope != null)
        {
            scope.GetComponent<PickItem>().eventPick += () =>
            {
                StartCoroutine("Z2");
            };

        }

        GameObject machete = GameObject.Find ("i05_machete");
        if (machete != null)
        {
            machete.GetComponent<PickItem>().eventPick += () =>
            {
                StartCoroutine("Z3");
            };
        }

	}
    IEnumerator Z1()
    {
        // Waits one frame, so the sprite is hidden after the code that raised eventPick has
        // returned.
        yield return null;
        GameObject.Find("llestnica_greben_open").GetComponent<SpriteRenderer>().enabled = false;
        CoreGame.SaveProfile.SaveXML("llestnica_greben_open", "SpriteOff", Application.loadedLevelName);
    }

    IEnumerator Z2()
    {    
        yield return null;
        GameObject.Find("truba").GetComponent<SpriteRenderer>().enabled = false;
        CoreGame.SaveProfile.SaveXML("truba", "SpriteOff", Application.loadedLevelName);
    }
    IEnumerator Z3()
    {   
        yield return null;
        GameObject.Find("kknife").GetComponent<SpriteRenderer>().enabled = false;
        CoreGame.SaveProfile.SaveXML("kknife", "SpriteOff", Application.loadedLevelName);
    }
    /// <summary>
    /// Called when lakov_sled's ActiveState animation finishes. It turns off the FullBlock collider
    /// that the FindItem handler turned on.
    /// </summary>
    void Z4()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
    }
}
