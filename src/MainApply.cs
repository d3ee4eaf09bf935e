/*
 * Applies the results of using an item. When the inherited FirstApply event raises F1, it hides
 * this object, clears or returns the inventory item, starts animations, changes named scene
 * objects and records all of it in the save profile. Entries marked waitAnimation are held back
 * until every awaited animation has ended, which WaitAnimation detects by counting the
 * FinishAnimation completions reported through AnimatorEdit.OnClicked. Entries for other scenes
 * are not applied but are still saved under their scene name.
 */
using System;
using UnityEngine;
 
using System.Collections.Generic;
using System.Reflection;
public class MainApply : Apply{
  
    
    /// <summary>
    /// Inspector-filled lists: AO changes objects, PA plays animations, SA saves animation states
    /// and SP sets and saves bool properties.
    /// </summary>
    public List<ActionObject> AO = new List<ActionObject>();
    public List<PlayAnimation> PA = new List<PlayAnimation>();
    public List<SaveAnim> SA = new List<SaveAnim>();
    public List<SaveParam> SP = new List<SaveParam>();
    /// <summary>
    /// True clears the current inventory slot; false sends its item back with GoHome.
    /// </summary>
    public bool ClearItem = true;
    /// <summary>
    /// Number of awaited animations still running; WaitAnimation stays subscribed while it is above
    /// zero.
    /// </summary>
    private int waitCount;
 
    
    #region Класс для описания объектов
    [Serializable]
    public class ActionObject {
        public string name; //имя объекта
        public string nameScenes; //имя сцены
        public bool waitAnimation; //Ожидать завершения анимации
        public Parametrs Param; //Способ изменения
    }
    /// <summary>
    /// Способ изменения объекта
    /// </summary>
    public enum Parametrs {
        Delet,
        SpriteOn,
        SpriteOff,
        ColliderOn,
        ColliderOff,
        /// <summary>
        /// First and Second set Open_HOG.Type_HOG, which Open_HOG reads to pick its first or second
        /// gift and hint set.
        /// </summary>
        First,
        Second,
        /// <summary>
        /// Tag has no apply branch in F1 or WaitAnimation; it is only saved.
        /// </summary>
        Tag,
        EmmisionOn,
        EmmisionOff,
        EnabledOn,
        EnabledOff
    }
    #endregion
    #region Класс для воспроизведения анимаций
    [Serializable]
    public class PlayAnimation {
        public Transform transf; //объект на котором проигрывается анимация
        public string nameAnimation; // имя анимации
        public bool WaitFinish;
 
    }
    #endregion
    #region Класс для сохранения анимированного состояния объекта
    [Serializable]
    public class SaveAnim {
        public string nameClip;
        public string nameAnim;
        public string nameScenes;
 
    }
    #endregion
    #region Класс для изменениям параметров и сохранения параметров
    [Serializable]
    public class SaveParam {
        public string nameObject; //Объект для изменения
        public string nameScript; //Скрипт для изменения
        public string nameParam;  //Параметр
        public bool State;
        public string nameScenes; //имя сцены
    }
    #endregion
 
    #region Events
    protected override void Start() {
        base.Start();
        // Nothing here calls F1 directly; it runs when the base class raises FirstApply.
        FirstApply += new Action(F1);
    }
    /// <summary>
    /// All PA coroutines are started before the AO loop, and each waits at least 0.1 s, so
    /// WaitAnimation cannot apply deferred entries before this method has filled in their empty
    /// scene names.
    /// </summary>
    public virtual void F1() {
       
            GetComponent<Collider2D>().enabled = false;
            GetComponent<SpriteRenderer>().enabled = false;
            // Saves this object by name for the current scene, the same two-argument call used for
            // Delet entries.
            CoreGame.SaveProfile.SaveXML(name, Application.loadedLevelName);
            if (ClearItem == true)
            {
                GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
            }
            else
            {
                StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
            }
        //    Инициализация анимаций
        foreach (PlayAnimation f in PA) {
            // WaitAnimation is subscribed once and counts the waiting animations. It removes
            // itself when the last one has ended.
            if (f.WaitFinish) {
                // Example: two awaited entries raise waitCount to 2; the first FinishAnimation end
                // lowers it to 1 and returns, and the second lowers it to 0, which unsubscribes
                // and applies the deferred entries.
                if (waitCount++ == 0) {
                    AnimatorEdit.OnClicked += new AnimatorEdit.Click(WaitAnimation);
                }
                StartCoroutine(AnimatorEdit.FinishAnimation(f.transf, f.nameAnimation));
            }
            else {
                // Not awaited, so it neither counts toward waitCount nor delays anything.
                AnimatorEdit.StartAnimation(f.transf, f.nameAnimation);
            }
        }
        //    Изменение текущих объектов 
        foreach (ActionObject f in AO) {
            ///////////Добавляем текущую сцену
            if (f.nameScenes == string.Empty) {
                // Writes the scene name back into the serialized entry, so WaitAnimation and any
                // later pass see this entry as belonging to this scene.
                f.nameScenes = Application.loadedLevelName;
            }
            //////////
            if (f.nameScenes == Application.loadedLevelName) {
                // Entries that wait are skipped here and applied in WaitAnimation.
                if (!f.waitAnimation) {
                    if (f.Param == Parametrs.Delet) {
                        Destroy(GameObject.Find(f.name));
                    }
                    // Each change from here looks its object up with GameObject.Find, which
                    // returns only active objects; a missing object or component throws and stops
                    // F1, leaving later entries unapplied and unsaved.
                    if (f.Param == Parametrs.SpriteOn) {
                        GameObject.Find(f.name).GetComponent<SpriteRenderer>().enabled = true;
                    }
                    if (f.Param == Parametrs.SpriteOff) {
                        GameObject.Find(f.name).GetComponent<SpriteRenderer>().enabled = false;
                    }
                    if (f.Param == Parametrs.ColliderOn) {
                        GameObject.Find(f.name).GetComponent<Collider2D>().enabled = true;
                    }
                    if (f.Param == Parametrs.ColliderOff) {
                        GameObject.Find(f.name).GetComponent<Collider2D>().enabled = false;
                    }
                    if (f.Param == Parametrs.First) {
                        GameObject.Find(f.name).GetComponent<Open_HOG>().Type_HOG = "First";
                    }
                    if (f.Param == Parametrs.Second) {
                        GameObject.Find(f.name).GetComponent<Open_HOG>().Type_HOG = "Second";
                    }
                    if (f.Param ==Parametrs.EmmisionOn) {
                        GameObject.Find(f.name).GetComponent<ParticleSystem>().enableEmission = true;
                        
                        }
                    if (f.Param ==Parametrs.EmmisionOff) {
                        GameObject.Find(f.name).GetComponent<ParticleSystem>().enableEmission = false;
                        }
                        if(f.Param==Parametrs.EnabledOn)
                        {
                        GameObject.Find(f.name).SetActive(true);
                        }
                        if (f.Param==Parametrs.EnabledOff)
                        {
                        GameObject.Find(f.name).SetActive(false);
                        }
                          
                    }
                }
            //  Сохранение выполненых событий
            if (f.Param == Parametrs.Delet)
            {
                CoreGame.SaveProfile.SaveXML(f.name, f.nameScenes);
            }
            else
            {
                // Other parameters are saved with ReturnParam's text for the enum's numeric value.
                CoreGame.SaveProfile.SaveXML(f.name, ReturnParam((int)f.Param), f.nameScenes);
            }
        }
       

        //    Сохранение финального состояния анимации
        foreach (SaveAnim f in SA) {
                if (f.nameScenes == string.Empty) {
                    f.nameScenes = Application.loadedLevelName;
                }
                // Only records the clip and animation names; nothing is played here.
                CoreGame.SaveProfile.SaveAnimationState(f.nameClip, f.nameAnim, f.nameScenes);
            }
        //    Сохранение параметров
        foreach (SaveParam f in SP) {
            if (f.nameScenes == string.Empty) {
                f.nameScenes = Application.loadedLevelName;
            }
         // The property is set only in this scene, but the value is saved for any scene.
         if (f.nameScenes == Application.loadedLevelName)
         {
           Component target = GameObject.Find(f.nameObject).GetComponent(f.nameScript);
           // Uses reflection: nameScript is a component type name and nameParam must be a public
           // property of type bool, since State is passed as a bool; a field or an unknown name
           // leaves pInfo null.
           PropertyInfo pInfo = target.GetType().GetProperty(f.nameParam);
           pInfo.SetValue(target, f.State, null);

         }
         CoreGame.SaveProfile.SaveParam(f.nameObject, f.nameScript, f.nameParam, f.State, f.nameScenes);
        }
            
    }
    #endregion
    #region Обработка событий ожидающих анимацию
    /// <summary>
    /// This runs when an awaited animation ends and, after the last one, applies only the entries
    /// marked waitAnimation in the current scene.
    /// </summary>
    private void WaitAnimation() {
        // Because OnClicked is static and keeps its subscribers, any FinishAnimation that ends
        // while this handler is attached lowers waitCount, not only those started by F1.
        if (--waitCount > 0) {
            return;
        }
        // Removing a newly created delegate works because delegates compare equal by target and
        // method.
        AnimatorEdit.OnClicked -= new AnimatorEdit.Click(WaitAnimation);
        foreach (ActionObject f in AO) {
            // F1 has already filled in empty scene names, so those entries count as this scene.
            if (f.nameScenes == Application.loadedLevelName) {
                if (f.waitAnimation) {
                    if (f.Param == Parametrs.Delet) {
                        Destroy(GameObject.Find(f.name));
                    }
                    if (f.Param == Parametrs.SpriteOn) {
                        GameObject.Find(f.name).GetComponent<SpriteRenderer>().enabled = true;
                    }
                    if (f.Param == Parametrs.SpriteOff) {
                        GameObject.Find(f.name).GetComponent<SpriteRenderer>().enabled = false;
                    }
                    if (f.Param ==Parametrs.ColliderOn) {
                        GameObject.Find(f.name).GetComponent<Collider2D>().enabled = true;
                    }
                    if (f.Param == Parametrs.ColliderOff) {
                        GameObject.Find(f.name).GetComponent<Collider2D>().enabled = false;
                    }
                    if (f.Param == Parametrs.First) {
                        GameObject.Find(f.name).GetComponent<Open_HOG>().Type_HOG = "First";
                    }
                    if (f.Param == Parametrs.Second) {
                        GameObject.Find(f.name).GetComponent<Open_HOG>().Type_HOG = "Second";
                    }
                    if (f.Param == Parametrs.EmmisionOn) {
                        GameObject.Find(f.name).GetComponent<ParticleSystem>().enableEmission = true;}
                    if (f.Param == Parametrs.EmmisionOff) {
                        GameObject.Find(f.name).GetComponent<ParticleSystem>().enableEmission = false; }
                        if (f.Param == Parametrs.EnabledOn) {
                            GameObject.Find(f.name).SetActive(true);
                        }
                        if (f.Param == Parametrs.EnabledOff)
                        {
                            GameObject.Find(f.name).SetActive(false);
                        }
                    }
                }
            }
        }
    #endregion
    

    #region Служебные методы
    #region метод связки названия параметра с числом для сохранения информации
    /// <summary>
    /// Maps a Parametrs value by its number to the text stored in the save profile, in enum order;
    /// any number outside 0 to 11 gives an empty string. Number 3 is stored as "Collider".
    /// </summary>
    private string ReturnParam(int x) {
        if (x == 0) {
            return "Delete";
        }
        if (x == 1) {
            return "SpriteOn";
        }
        if (x == 2) {
            return "SpriteOff";
        }
        if (x == 3) {
            return "Collider";
        }
        if (x == 4) {
            return "ColliderOff";
        }
        if (x == 5) {
            return "First";
        }
        if (x == 6) {
            return "Second";
        }
        if (x == 7) {
            return "Tag";
        }
        if (x == 8) {
            return "EmmisionOn";
       }
        if (x == 9) {
            return "EmmisionOff";
        }
            if (x == 10)
            {
                return "EnabledOn";
            }
            if (x == 11)
            {
                return "EnabledOff";
            }

        
        return string.Empty;
    }
    #endregion
    #endregion
}
