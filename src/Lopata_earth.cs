using UnityEngine;

public class Lopata_earth : Apply
{
    void F1()
    {
        // FullBlock stays on until Z1 runs at the end of the digging animation, blocking clicks
        // meanwhile.
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        // Отключаем
        GameObject.Find("zApply_lopata").GetComponent<Collider2D>().enabled = false;
        // Запомнили
        CoreGame.SaveProfile.SaveXML("zApply_lopata", Application.loadedLevelName);

        // Включаем возможность поднять череп
        CoreGame.SaveProfile.SaveXML("i21_skull", "Collider", Application.loadedLevelName);
        // Очищаем инвентарь
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        // Запомнились фазы анимации
        CoreGame.SaveProfile.SaveAnimationState("LopEarth", "state_end_anim", Application.loadedLevelName);
        // Продолжаем обработку в функции Z1
        AnimatorEdit.OnClicked += Z1;
        // запускаем анимацию. Она закончилась, у родителя вызовется метод Z1
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("LopEarth").transform, "kopok"));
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
        // Разрешаем поднять
        GameObject.Find("i21_skull").GetComponent<Collider2D>().enabled = true;
    }
}
