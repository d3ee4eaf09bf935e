/*
 * Shows the neonpart sprite while the cursor is over this object and the held item's name equals
 * needpart's name, and hides it again when the cursor leaves.
 */
using UnityEngine;

public class Glow1 : MonoBehaviour
{
        public Sprite needpart;
        public GameObject neonpart;

        private void OnMouseOver ()
        {
                if (CoreGame.player.itemInHand == needpart.name) {
                        neonpart.GetComponent<SpriteRenderer> ().enabled = true;
                }
        }

        private void OnMouseExit ()
        {
                neonpart.GetComponent<SpriteRenderer> ().enabled = false;
        }
}
