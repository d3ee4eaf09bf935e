using UnityEngine;

public class Diam_plita : Apply
{
    void F1()
    {
		GetComponent<Collider2D>().enabled = false;
		CoreGame.SaveProfile.SaveXML(gameObject.name, "ColliderOff", Application.loadedLevelName);
		
        // Убираем предмет
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		
		GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled = true;
		
		
		// The _diam flag is saved to the profile now, but set on the live Check_plita only in Z1,
		// so the lid cannot open before the diamond animation ends.
		CoreGame.SaveProfile.SaveParam("zKP_plita_close", "Check_plita", "_diam", true, Application.loadedLevelName);

		CoreGame.SaveProfile.SaveAnimationState("almaz", "state_almaz", Application.loadedLevelName);
			// Продолжаем обработку в функции Z1
        AnimatorEdit.OnClicked += Z1;
			// запускаем анимацию. Она закончилась, у родителя вызовется метод Z1
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("almaz").transform, "set_almaz"));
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
        
        // Setting this last flag may satisfy Check_plita on its next Update and open the lid.
        GameObject.Find ("zKP_plita_close").GetComponent<Check_plita>()._diam = true;
    }
}
