/*
 * One cell of the wolves-and-sheep board. Each slot may hold an animal sprite and lists its
 * neighbours in CanMoves, and all slots share the selected slot and a move-in-progress flag
 * through static fields. A click selects an animal that has somewhere legal to go, and a click on
 * an empty neighbour moves it there with iTween. AAA then ends the move and checks whether every
 * HINT slot holds a sheep and every HINT1 slot holds a wolf.
 */
using UnityEngine;
using System.Collections.Generic;

public class WS_Slot : MonoBehaviour {

    public static WS_Slot currentWS = null;
    public List<WS_Slot> CanMoves;
    public Animals currentAnimal;
    public GameObject Animal;
    /// <summary>
    /// True while an animal is tweening; it blocks clicks and hover tints until AAA clears it.
    /// </summary>
    private static bool Move = false;
    public enum Animals { none, wolf, sheep };

    public void OnMouseDown() {
        if (!Move) {
            // An animal can be picked only if at least one of its neighbours passes Check;
            // otherwise the _notItem message is shown.
            if (currentWS == null && Animal != null) {
                bool can = false;
                foreach (var item in CanMoves) {
                    if (Check(this, item)) {
                        can = true;
                    }
                }
                if (can) {


                    currentWS = this;
                    Game_11_camera.GC.audioComponent.clip = Game_11_camera.GC.soundClick;
                    Game_11_camera.GC.audioComponent.Play();
                    SetEffect(Animal, true);
                }
                else {
                    Camera.main.GetComponent<Message_script>()._messageContent = Game_11_camera.GC._notItem;

                }
            }
            else if (currentWS == this) {
                SetEffect(currentWS.Animal, false);
                currentWS = null;
            }


            // Clicking another animal with a legal move shifts the selection to it. This block is
            // skipped after the branches above, which leave currentWS null or equal to this.
            if (currentWS != this && currentWS != null && Animal != null) {
                bool can = false;
                foreach (var item in CanMoves) {
                    if (Check(this, item)) {
                        can = true;
                    }
                }
                if (can) {
                    SetEffect(currentWS.Animal, false);
                    SetEffect(Animal, true);
                    Game_11_camera.GC.audioComponent.clip = Game_11_camera.GC.soundClick;
                    Game_11_camera.GC.audioComponent.Play();
                    currentWS = this;
                }
            }



            if (currentWS != this && currentWS != null && Animal == null) {
                // The target must be empty, listed in the selected slot's CanMoves, and pass Check
                // for the selected animal.
                if (Check(currentWS, this) && Animal == null && currentWS.CanMoves.Contains(this)) {
                    Move = true;
                    // The animal and its kind are handed over before the tween starts, so the
                    // board data already shows the finished move while it animates.
                    Animal = currentWS.Animal;
                    SetEffect(Animal, false);
                    currentAnimal = currentWS.currentAnimal;
                    currentWS.Animal = null;
                    currentWS.currentAnimal = Animals.none;
                    iTween.MoveTo(Animal, iTween.Hash("x", this.transform.position.x, "y", transform.position.y, "time", 0.6f, "easetype", iTween.EaseType.linear, "oncomplete", "AAA", "oncompletetarget", this.gameObject));
                    Game_11_camera.GC.audioComponent.clip = Game_11_camera.GC.soundMove;
                    Game_11_camera.GC.audioComponent.Play();
                }
                else {
                    Camera.main.GetComponent<Message_script>()._messageContent = Game_11_camera.GC._askItem;
                }
                
            }
        }
    }

    private void OnMouseEnter() {
        if (!Move && currentWS == null && Animal != null) {
            bool can = false;
            foreach (var item in CanMoves) {
                if (Check(this, item)) {
                    can = true;
                }
            }
            if (can) {
                Animal.GetComponent<SpriteRenderer>().material.shader = Shader.Find("Particles/Alpha Blended");
                Animal.GetComponent<SpriteRenderer>().material.SetColor("_TintColor", new Color(0.6f, 0.6f, 0.6f, 1));
            }
        }
    }

    private void OnMouseExit() {
        if (currentWS != this && Animal != null && !Move) {
            SetEffect(Animal, false);
        }
        
    }

    private void AAA() {
        Move = false;
        currentWS = null;
        Game_11_camera.GC.audioComponent.clip = Game_11_camera.GC.soundSwap;
        Game_11_camera.GC.audioComponent.Play();

        CompleteGame();
    }

    /// <summary>
    /// A move is legal only if To is empty and none of To's neighbours holds a different kind. For
    /// example, a wolf may not go beside a sheep, but it may go beside empty slots or other wolves.
    /// If From appears among those neighbours it holds the same kind, so it never blocks on its
    /// own.
    /// </summary>
    private bool Check(WS_Slot From, WS_Slot To) {
        bool can = true;
        foreach (var item in To.CanMoves) {
            if (From.currentAnimal != item.currentAnimal && item.currentAnimal != Animals.none) {
                can = false;
            }
        }
        if (To.Animal != null) {
            can = false;
        }
        return can;
        
    }

    /// <summary>
    /// The selection tint of 0.85 uses the particle shader's _TintColor; false restores the default
    /// sprite shader with a white _Color.
    /// </summary>
    private void SetEffect(GameObject g, bool state) {
        if (state) {
            g.GetComponent<SpriteRenderer>().material.shader = Shader.Find("Particles/Alpha Blended");
            g.GetComponent<SpriteRenderer>().material.SetColor("_TintColor", new Color(0.85f, 0.85f, 0.85f, 1));
        } else {
            g.GetComponent<SpriteRenderer>().material.shader = Shader.Find("Sprites/Default");
            g.GetComponent<SpriteRenderer>().material.SetColor("_Color", new Color(1, 1, 1, 1));
        } 
    }

    private void CompleteGame() {
        bool one, two; one = two = true;
        foreach (var item in GameObject.FindGameObjectsWithTag("HINT")) {
            if (item.GetComponent<WS_Slot>().currentAnimal != Animals.sheep) {
                one = false;
            }
        }
        foreach (var item in GameObject.FindGameObjectsWithTag("HINT1")) {
            if (item.GetComponent<WS_Slot>().currentAnimal != Animals.wolf) {
                two = false;
            }
        }

        if (one && two) {
            Game_11_camera.GC.CompliteGame();
        }
    }
}
