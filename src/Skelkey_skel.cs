/*
 * Applying the key item to the skeleton zone runs F1, which Start registers on FirstApply after
 * the base setup. F1 disables the apply zone, saves the skeleton sprites and the five click zones
 * as shown, clears the held item and plays the set_ruka animation on skeliki. Z1 runs on
 * AnimatorEdit.OnClicked after that animation and applies the same changes to the live scene
 * objects, so the saved state and the scene match. The five click zones it opens are the ones
 * whose flags Click_leg2 checks for the solved pose.
 */
using UnityEngine;

public class Skelkey_skel : Apply
{
 
    void F1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        // Отключаем
        GameObject.Find("zApply_skelkey").GetComponent<Collider2D>().enabled = false;
        // Запомнили
        CoreGame.SaveProfile.SaveXML("zApply_skelkey", Application.loadedLevelName);

        // Saves are written before the animation, so they are recorded even before Z1 runs.
        CoreGame.SaveProfile.SaveXML("hand1", "SpriteOn", Application.loadedLevelName);
        // Показываем открытый скелет
        CoreGame.SaveProfile.SaveXML("anim_skel22", "SpriteOn", Application.loadedLevelName);

        // Пускаем зоны для кликов по скелетику
        CoreGame.SaveProfile.SaveXML("zone_click_head", "Collider", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("zone_click_leg1", "Collider", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("zone_click_leg2", "Collider", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("zone_click_hand1", "Collider", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("zone_click_hand2", "Collider", Application.loadedLevelName);
        // Очищаем инвентарь
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        
        // Продолжаем обработку в функции Z1
        AnimatorEdit.OnClicked += Z1;
        // запускаем анимацию. Она закончилась, у родителя вызовется метод Z1
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("skeliki").transform, "set_ruka"));
    }

    protected override void Start()
    {
        base.Start();
        // То присваиваем первый этап (когда обрабатывается объект в first)
        FirstApply += F1;
    }
    
    // Конец анимации.
    void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        // Отключить эту функцию от оповещений!
        AnimatorEdit.OnClicked -= Z1;
        GameObject.Find("anim_skel22").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
        // Each zone enabled here has a matching Collider entry saved in F1.
        GameObject.Find("zone_click_head").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("zone_click_leg1").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("zone_click_leg2").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("zone_click_hand1").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("zone_click_hand2").GetComponent<Collider2D>().enabled = true;
    }
}
