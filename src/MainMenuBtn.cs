/*
 * Swaps a button sprite between normal, hover and pressed states and invokes its Down delegate on
 * click, both only while the main menu is shown.
 */
using UnityEngine;

public class MainMenuBtn : MonoBehaviour
{
    public Sprite Main;
    public Sprite Hover;
    public Sprite Active;                                                                                   // три возможные состояния спрайта

    private SpriteRenderer sr;
    private bool enter = false;

    /// <summary>
    /// Filled by MainMenu.Start with this button's action.
    /// </summary>
    public WindowPickItem.CloseMove Down;

    void Start()
    {
        sr = GetComponent<SpriteRenderer>();                                                                // рендер кнопки
    }

    void OnMouseEnter()
    {
        if (MainMenu.MM.ShowWindow)
        {
            sr.sprite = Hover;
            enter = true;
        }                                                                   // наведение
    }

    void OnMouseExit()
    {
        sr.sprite = Main;
        enter = false;                                                                                      // отведение от кнопки
    }

    void OnMouseDown()
    {
        if (MainMenu.MM.ShowWindow)
        {
            // enter is set only by a hover while the menu was shown and is cleared below, so each
            // press needs a fresh hover first.
            if (enter && Down != null)                                                                                         // нажатие
            {
                sr.sprite = Active;
                Down();
                enter = false;
                sr.sprite = Main;


            }
        }
    }
}                                                                  // запуск делегата из Maimmenu
