/*
 * Runs a three-digit code lock: DownButton fills the three digit slots in order, and the third
 * press starts Blik, which compares the digits to NeedCode. A right code shows the green light,
 * saves this object as off in two level profiles, clicks OpenSeif in code and hides the lock; a
 * wrong one shows red for half a second and clears all slots.
 */
using UnityEngine;
using System.Collections;

public class HogSeif : MonoBehaviour {

    public SpriteRenderer number_1 ;
    public SpriteRenderer number_2 ;
    public SpriteRenderer number_3 ;

    private SpriteRenderer close;
    private SpriteRenderer open;

    public int n1 ; public int n2 ; public int n3 ;

    public int NeedCode ;

    /// <summary>
    /// Set to the instance whose Start ran last.
    /// </summary>
    public static HogSeif HS ;

	// Use this for initialization
	void Start () {
        HS = this ;

        open = GameObject.Find("hog1_state_seyf_knopki_green").GetComponent<SpriteRenderer>();
        close = GameObject.Find("hog1_state_seyf_knopki_red").GetComponent<SpriteRenderer>();
	}
	

    /// <summary>
    /// A slot is free while its sprite is null; once all three are filled, presses do nothing until
    /// Blik clears them or hides the lock.
    /// </summary>
    public void DownButton(Sprite s , int number)
    {
        if (number_1.sprite == null)
        {
            number_1.sprite = s;
            n1 = number;
        }
        else
        {
            if (number_2.sprite == null)
            {
                number_2.sprite = s;
                n2 = number;
            }
            else
            {
                if( number_3.sprite == null )
                {
                    number_3.sprite = s;
                    n3 = number;

                    StartCoroutine("Blik");
                }
            }
        }
    }

    System.Collections.IEnumerator Blik()
    {
        // Digits are read by place value: 4, 0, 7 gives 400 + 0 + 7 = 407.
        if (n1 * 100 + n2 * 10 + n3 == NeedCode)
        {
            open.enabled = true;
            GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
            CoreGame.SaveProfile.SaveXML(name, WriteAndReadXML.Parametrs.EnabledOff, "First_" + Application.loadedLevelName);
            CoreGame.SaveProfile.SaveXML(name, WriteAndReadXML.Parametrs.EnabledOff, "Second_" + Application.loadedLevelName);
            GameObject.Find("OpenSeif").GetComponent<ActionHog>().OnMouseDown();
            gameObject.SetActive(false);
        }
        else
        {
            close.enabled = true;
            GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
            close.enabled = false;
            n1 = n2 = n3 = 0;
            number_1.sprite = null;
            number_2.sprite = null;
            number_3.sprite = null;
        }
    }
}
