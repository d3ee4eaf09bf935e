/// <summary>
/// Scripts one scene's item-use and pickup steps as small Unity components. Each Apply subclass
/// adds F1 to FirstApply in Start. F1 enables the FullBlock collider, turns off the used zone and
/// either empties the current inventory slot or sends it home. It then writes the resulting object
/// states to CoreGame.SaveProfile, subscribes Z1 to the static AnimatorEdit.OnClicked event and
/// starts an animation coroutine. Z1 unsubscribes itself, disables FullBlock and applies the live
/// changes the save already recorded, often enabling the collider that starts the next step.
/// Events_29 and Gate29_events hide and save objects one frame after pickups, and the two gate
/// classes react to clicks.
/// </summary>
public class Otver_bird : Apply
{
    /// <summary>
    /// Every save record is written before the open_bolt_ptic coroutine starts. The profile
    /// therefore already holds the finished state while the animation plays: zApply_otvertka and
    /// bolt are recorded, zClick_skoba is recorded as Collider and otvertka_1 is recorded at
    /// finish_ptic.
    /// </summary>
    private void F1()
    {
        UnityEngine.GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = true;
        // A disabled Collider2D no longer receives mouse events, so the zone stops reacting. The
        // next SaveXML records it by name for this level.
        UnityEngine.GameObject.Find("zApply_otvertka").GetComponent<UnityEngine.Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML("zApply_otvertka", UnityEngine.Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("bolt", UnityEngine.Application.loadedLevelName);
        // CoreGame.player.currSlot names the GameObject of the active slot, so that slot must
        // exist and be active for Find to return it. Its PickInventory is emptied here.
        UnityEngine.GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        CoreGame.SaveProfile.SaveXML("zClick_skoba", "Collider", UnityEngine.Application.loadedLevelName);
        CoreGame.SaveProfile.SaveAnimationState("otvertka_1", "finish_ptic", UnityEngine.Application.loadedLevelName);
        UnityEngine.GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = true;

        // Z1 is attached before FinishAnimation starts, so it is already in place when OnClicked
        // is raised. It detaches itself when it runs.
        AnimatorEdit.OnClicked += this.Z1;
        base.StartCoroutine(AnimatorEdit.FinishAnimation(UnityEngine.GameObject.Find("otvertka_1").transform, "open_bolt_ptic"));
    }
    /// <summary>
    /// base.Start() runs first. F1 is then appended to FirstApply with +=, so any handlers already
    /// on that event stay.
    /// </summary>
    protected override void Start()
    {
        base.Start();
        FirstApply += F1;
    }
    /// <summary>
    /// Removing itself first means Z1 runs once for each F1. It then releases FullBlock, enables
    /// zClick_skoba to match the Collider record saved in F1, and hides bolt's sprite.
    /// </summary>
    private void Z1()
    {
        UnityEngine.GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= this.Z1;
        UnityEngine.GameObject.Find("zClick_skoba").GetComponent<UnityEngine.Collider2D>().enabled = true;
        UnityEngine.GameObject.Find("bolt").GetComponent<UnityEngine.SpriteRenderer>().enabled = false;
    }
}
public class Pila_cote : Apply
{
    /// <summary>
    /// Unlike most steps, the chain visuals change inside F1 itself. cep_na_kote is deactivated and
    /// cep_oborvana's sprite is shown right away, and only the i28_onixcat collider waits for Z1.
    /// </summary>
    private void F1()
    {
        UnityEngine.GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = true;
        UnityEngine.GameObject.Find("zApply_pila").GetComponent<UnityEngine.Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML("zApply_pila", UnityEngine.Application.loadedLevelName);
        UnityEngine.GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        CoreGame.SaveProfile.SaveXML("i28_onixcat", "Collider", UnityEngine.Application.loadedLevelName);
        // GameObject.Find returns only active objects, so cep_na_kote must be active here. After
        // SetActive(false), a later Find by that name returns null.
        UnityEngine.GameObject.Find("cep_na_kote").SetActive(false);
        CoreGame.SaveProfile.SaveXML("cep_na_kote", "EnabledOff", UnityEngine.Application.loadedLevelName);
        UnityEngine.GameObject.Find("cep_oborvana").GetComponent<UnityEngine.SpriteRenderer>().enabled = true;
        CoreGame.SaveProfile.SaveXML("cep_oborvana", "SpriteOn", UnityEngine.Application.loadedLevelName);
        CoreGame.SaveProfile.SaveAnimationState("ChainCat", "state_otpilina", UnityEngine.Application.loadedLevelName);
        UnityEngine.GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = true;

        AnimatorEdit.OnClicked += this.Z1;
        base.StartCoroutine(AnimatorEdit.FinishAnimation(UnityEngine.GameObject.Find("ChainCat").transform, "kut_cep"));
    }
    protected override void Start()
    {
        base.Start();
        FirstApply += F1;
    }
    /// <summary>
    /// Only the i28_onixcat collider is restored here, because F1 already set the chain sprites.
    /// </summary>
    private void Z1()
    {
        UnityEngine.GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= this.Z1;
        UnityEngine.GameObject.Find("i28_onixcat").GetComponent<UnityEngine.Collider2D>().enabled = true;
    }
}
public class Cat_place : Apply
{
    /// <summary>
    /// The Koti, kletka_open and kletka_close states are only saved in F1. kletka_close's renderer
    /// stays enabled and the other two stay hidden until Z1 runs after open_kletka.
    /// </summary>
    private void F1()
    {
        UnityEngine.GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = true;
        UnityEngine.GameObject.Find("zApply_cat").GetComponent<UnityEngine.Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML("zApply_cat", UnityEngine.Application.loadedLevelName);
        UnityEngine.GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        CoreGame.SaveProfile.SaveXML("i29_molot", "Collider", UnityEngine.Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("Koti", "SpriteOn", UnityEngine.Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("kletka_open", "SpriteOn", UnityEngine.Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("kletka_close", "SpriteOff", UnityEngine.Application.loadedLevelName);
        CoreGame.SaveProfile.SaveAnimationState("CatCage", "state_open", UnityEngine.Application.loadedLevelName);
        UnityEngine.GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = true;

        // new AnimatorEdit.Click(this.Z1) builds the same delegate that other classes attach by
        // method group. The -= this.Z1 in Z1 still removes it, because delegates to the same
        // target and method compare equal.
        AnimatorEdit.OnClicked += new AnimatorEdit.Click(this.Z1);
        base.StartCoroutine(AnimatorEdit.FinishAnimation(UnityEngine.GameObject.Find("CatCage").transform, "open_kletka"));
    }
    protected override void Start()
    {
        base.Start();
        FirstApply += F1;
    }
    /// <summary>
    /// Enabling i29_molot's collider makes the hammer clickable. Its pickup is handled by
    /// Events_29.Z8, which is subscribed at Start only if the object was active then.
    /// </summary>
    private void Z1()
    {
        UnityEngine.GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= this.Z1;
        UnityEngine.GameObject.Find("i29_molot").GetComponent<UnityEngine.Collider2D>().enabled = true;
        UnityEngine.GameObject.Find("Koti").GetComponent<UnityEngine.SpriteRenderer>().enabled = true;
        UnityEngine.GameObject.Find("kletka_open").GetComponent<UnityEngine.SpriteRenderer>().enabled = true;
        UnityEngine.GameObject.Find("kletka_close").GetComponent<UnityEngine.SpriteRenderer>().enabled = false;
    }
}
public class Divnoga_place : Apply
{
    /// <summary>
    /// F1 records both i29_gaika2 and i29_divcrown as Collider. After divan_dal_predmeti, Z1 swaps
    /// the sofa sprites and enables both items, whose picks are handled by Events_29.Z2 and Z3.
    /// </summary>
    private void F1()
    {
        UnityEngine.GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = true;
        UnityEngine.GameObject.Find("zApply_divnoga").GetComponent<UnityEngine.Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML("zApply_divnoga", UnityEngine.Application.loadedLevelName);
        UnityEngine.GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        CoreGame.SaveProfile.SaveXML("divan_polomannui", "EnabledOff", UnityEngine.Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("divan_celui", "SpriteOn", UnityEngine.Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("i29_gaika2", "Collider", UnityEngine.Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("i29_divcrown", "Collider", UnityEngine.Application.loadedLevelName);
        CoreGame.SaveProfile.SaveAnimationState("NogaDivana", "divan_2_tusit", UnityEngine.Application.loadedLevelName);
        UnityEngine.GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = true;

        AnimatorEdit.OnClicked += this.Z1;
        base.StartCoroutine(AnimatorEdit.FinishAnimation(UnityEngine.GameObject.Find("NogaDivana").transform, "divan_dal_predmeti"));
    }
    protected override void Start()
    {
        base.Start();
        FirstApply += F1;
    }
    /// <summary>
    /// The broken sofa is hidden only by disabling its SpriteRenderer, so its GameObject stays
    /// active.
    /// </summary>
    private void Z1()
    {
        UnityEngine.GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = false;
        UnityEngine.GameObject.Find("divan_polomannui").GetComponent<UnityEngine.SpriteRenderer>().enabled = false;
        UnityEngine.GameObject.Find("divan_celui").GetComponent<UnityEngine.SpriteRenderer>().enabled = true;

        AnimatorEdit.OnClicked -= Z1;
        UnityEngine.GameObject.Find("i29_gaika2").GetComponent<UnityEngine.Collider2D>().enabled = true;
        UnityEngine.GameObject.Find("i29_divcrown").GetComponent<UnityEngine.Collider2D>().enabled = true;
    }
}
/// <summary>
/// Hides and saves scene objects after items in this scene are picked up, and records the page30
/// diary trigger when a level loads.
/// </summary>
public class Events_29 : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// OnLevelWasLoaded is a Unity message sent after a level loads. When Page30_trig is found
    /// active, diary page30 is set to State_1 and the trigger is saved with the two-argument
    /// SaveXML record.
    /// </summary>
    private void OnLevelWasLoaded()
    {
        if (UnityEngine.GameObject.Find("Page30_trig") != null)
        {
            BaseDiary.BD.SaveDiary("page30", "State_1");
            CoreGame.SaveProfile.SaveXML("Page30_trig", UnityEngine.Application.loadedLevelName);
        }
    }
    /// <summary>
    /// GameObject.Find returns null for missing or inactive objects, so an item that is absent or
    /// inactive at Start gets no handler. Each handler starts a coroutine by string name, which
    /// Unity resolves at runtime to this component's method of that name. Renaming Z1 to Z8
    /// therefore breaks the link without a compile error.
    /// </summary>
    private void Start()
    {
        var stoneEar = UnityEngine.GameObject.Find("i29_stoneear");
        if (stoneEar != null)
        {
            stoneEar.GetComponent<PickItem>().eventPick += () => StartCoroutine("Z1");
        }
        var gaika = UnityEngine.GameObject.Find("i29_gaika2");
        if (gaika != null)
        {
            gaika.GetComponent<PickItem>().eventPick += () => StartCoroutine("Z2");
        }
        var crown = UnityEngine.GameObject.Find("i29_divcrown");
        if (crown != null)
        {
            crown.GetComponent<PickItem>().eventPick += () => StartCoroutine("Z3");
        }
        var pila = UnityEngine.GameObject.Find("i29_pila");
        if (pila != null)
        {
            pila.GetComponent<PickItem>().eventPick += () => StartCoroutine("Z4");
        }
        var vedro = UnityEngine.GameObject.Find("i29_vedro");
        if (vedro != null)
        {
            vedro.GetComponent<PickItem>().eventPick += () => StartCoroutine("Z5");
        }
        var biven = UnityEngine.GameObject.Find("i29_biven");
        if (biven != null)
        {
            biven.GetComponent<PickItem>().eventPick += () => StartCoroutine("Z6");
        }
        var newWing = UnityEngine.GameObject.Find("i29_newwing");
        if (newWing != null)
        {
            newWing.GetComponent<PickItem>().eventPick += () => StartCoroutine("Z7");
        }
        var molot = UnityEngine.GameObject.Find("i29_molot");
        if (molot != null)
        {
            molot.GetComponent<PickItem>().eventPick += () => StartCoroutine("Z8");
        }
    }
    /// <summary>
    /// yield return null waits one frame, so the hiding and saving happen on the frame after
    /// eventPick fires, not inside it. uho must still be active then, or Find returns null.
    /// </summary>
    private System.Collections.IEnumerator Z1()
    {
        yield return null;
        UnityEngine.GameObject.Find("uho").SetActive(false);
        CoreGame.SaveProfile.SaveXML("uho", "EnabledOff", UnityEngine.Application.loadedLevelName);
    }
    private System.Collections.IEnumerator Z2()
    {
        yield return null;
        UnityEngine.GameObject.Find("gaika").SetActive(false);
        CoreGame.SaveProfile.SaveXML("gaika", "EnabledOff", UnityEngine.Application.loadedLevelName);
    }
    private System.Collections.IEnumerator Z3()
    {
        yield return null;
        UnityEngine.GameObject.Find("crown").SetActive(false);
        CoreGame.SaveProfile.SaveXML("crown", "EnabledOff", UnityEngine.Application.loadedLevelName);
    }
    /// <summary>
    /// Z4 handles the i29_pila pick and hides and saves two saw objects, each recorded as
    /// EnabledOff.
    /// </summary>
    private System.Collections.IEnumerator Z4()
    {
        yield return null;
        UnityEngine.GameObject.Find("pila").SetActive(false);
        CoreGame.SaveProfile.SaveXML("pila", "EnabledOff", UnityEngine.Application.loadedLevelName);
        UnityEngine.GameObject.Find("pila1").SetActive(false);
        CoreGame.SaveProfile.SaveXML("pila1", "EnabledOff", UnityEngine.Application.loadedLevelName);
    }
    /// <summary>
    /// Besides removing three bucket objects, Z5 enables and saves the zApply_brokwing collider.
    /// That is the zone Gorn2_brokwing turns off in its F1, which opens the wing chain.
    /// </summary>
    private System.Collections.IEnumerator Z5()
    {
        yield return null;
        UnityEngine.GameObject.Find("vedro_bez_dna").SetActive(false);
        CoreGame.SaveProfile.SaveXML("VedroGorn", "EnabledOff", UnityEngine.Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("zApply_brokwing", "Collider", UnityEngine.Application.loadedLevelName);
        UnityEngine.GameObject.Find("zApply_brokwing").GetComponent<UnityEngine.Collider2D>().enabled = true;
        UnityEngine.GameObject.Find("vedro_dno_zakleennoe").SetActive(false);
        CoreGame.SaveProfile.SaveXML("vedro_dno_zakleennoe", "EnabledOff", UnityEngine.Application.loadedLevelName);
        UnityEngine.GameObject.Find("vedro1").SetActive(false);
        CoreGame.SaveProfile.SaveXML("vedro1", "EnabledOff", UnityEngine.Application.loadedLevelName);
    }
    private System.Collections.IEnumerator Z6()
    {
        yield return null;
        UnityEngine.GameObject.Find("biven").SetActive(false);
        CoreGame.SaveProfile.SaveXML("biven", "EnabledOff", UnityEngine.Application.loadedLevelName);
        UnityEngine.GameObject.Find("biven_main").SetActive(false);
        CoreGame.SaveProfile.SaveXML("biven_main", "EnabledOff", UnityEngine.Application.loadedLevelName);
    }
    /// <summary>
    /// Z7 handles the i29_newwing pick, whose collider Gorn2_molotwing.Z1 enables. It deactivates
    /// KriloGorn and krulo1 but saves only krulo1.
    /// </summary>
    private System.Collections.IEnumerator Z7()
    {
        yield return null;
        UnityEngine.GameObject.Find("KriloGorn").SetActive(false);
        UnityEngine.GameObject.Find("krulo1").SetActive(false);
        CoreGame.SaveProfile.SaveXML("krulo1", "EnabledOff", UnityEngine.Application.loadedLevelName);
    }
    /// <summary>
    /// Z8 handles the i29_molot pick. It deactivates molot_kp and molot_main and saves only
    /// molot_main.
    /// </summary>
    private System.Collections.IEnumerator Z8()
    {
        yield return null;
        UnityEngine.GameObject.Find("molot_kp").SetActive(false);
        UnityEngine.GameObject.Find("molot_main").SetActive(false);
        CoreGame.SaveProfile.SaveXML("molot_main", "EnabledOff", UnityEngine.Application.loadedLevelName);
    }
}
public class Fen_wall : Apply
{
    /// <summary>
    /// The zone is this component's own GameObject, so it is saved under this.gameObject.name. The
    /// slot is sent home with GoHome rather than emptied. Before fenix_fire finishes, F1 already
    /// disables zone_KP_wall, plays WallFen1's clip and marks scene30 as openActivate.
    /// </summary>
    private void F1()
    {
        UnityEngine.GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = true;
        this.gameObject.GetComponent<UnityEngine.Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML(this.gameObject.name, UnityEngine.Application.loadedLevelName);
        UnityEngine.GameObject.Find("zone_KP_wall").GetComponent<UnityEngine.Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML("zone_KP_wall", UnityEngine.Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("zone_30", "Collider", UnityEngine.Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("a29_proxod_otkrut", "SpriteOn", UnityEngine.Application.loadedLevelName);
        base.StartCoroutine(UnityEngine.GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());

        AnimatorEdit.OnClicked += new AnimatorEdit.Click(this.Z1);
        base.StartCoroutine(AnimatorEdit.FinishAnimation(UnityEngine.GameObject.Find("WallFen").transform, "fenix_fire"));
        UnityEngine.GameObject.Find("WallFen1").GetComponent<PlayClip>().Play();
        // GetLocations("scene30") must return a location. The state change is immediate and is not
        // deferred to Z1.
        GlobalMap.GM.GetLocations("scene30").CurState = Location.StateLocation.openActivate;
    }
    protected override void Start()
    {
        base.Start();
        FirstApply += F1;
    }
    /// <summary>
    /// After fenix_fire, Z1 enables zone_30 and shows the passage sprite, matching the records from
    /// F1. It then starts KP_Close for GlobalConstant.currentOpenedKP with false. That coroutine
    /// runs on this component, so it stops if this GameObject is deactivated.
    /// </summary>
    private void Z1()
    {
        UnityEngine.GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= this.Z1;
        UnityEngine.GameObject.Find("zone_30").GetComponent<UnityEngine.Collider2D>().enabled = true;
        UnityEngine.GameObject.Find("a29_proxod_otkrut").GetComponent<UnityEngine.SpriteRenderer>().enabled = true;

        StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, false));
    }
}
/// <summary>
/// Reacts to the i29_cogkey pickup by hiding and saving the key object and updating the
/// zone_KP_gate hint.
/// </summary>
public class Gate29_events : UnityEngine.MonoBehaviour
{
    private void Start()
    {
        var gate = UnityEngine.GameObject.Find("i29_cogkey");
        if (gate != null)
        {
            gate.GetComponent<PickItem>().eventPick += () => StartCoroutine("Z1");
        }
    }
    private System.Collections.IEnumerator Z1()
    {
        yield return null;
        UnityEngine.GameObject.Find("key").SetActive(false);
        CoreGame.SaveProfile.SaveXML("key", "EnabledOff", UnityEngine.Application.loadedLevelName);
        // Unlike the other saves, this call names the scene as the literal scene29 instead of
        // using loadedLevelName.
        CoreGame.SaveProfile.SaveHint("zone_KP_gate", false, false, 0, "scene29");
    }
}
/// <summary>
/// Clicking with an empty hand plays recovery_polomano on Recovery and then shows a message. With
/// an item in hand, the slot is sent home instead. The collider is never disabled here, so this
/// repeats on every click.
/// </summary>
public class Gate_click : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// _askBlah is overwritten in Start from _askBlah_ID, so any value set on it in the inspector
    /// is replaced.
    /// </summary>
    public string _askBlah;
    public string _askBlah_ID;
    private void Start()
    {
        _askBlah = CoreGame.WRX.GetStringByID(_askBlah_ID);
    }
    private void OnMouseDown()
    {
        // The extra GetMouseButtonDown(0) check limits the action to the primary button pressed in
        // this frame.
        if (UnityEngine.Input.GetMouseButtonDown(0))
        {
            // A null itemInHand does not equal string.Empty, so it takes the else branch as if an
            // item were held.
            if (CoreGame.player.itemInHand == string.Empty)
            {
                UnityEngine.GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = true;

                AnimatorEdit.OnClicked += new AnimatorEdit.Click(Z1);
                base.StartCoroutine(AnimatorEdit.FinishAnimation(UnityEngine.GameObject.Find("Recovery").transform, "recovery_polomano"));
            }
            else
            {
                base.StartCoroutine(UnityEngine.GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
            }
        }
    }
    /// <summary>
    /// Camera.main must exist and carry a Message_script, or this assignment throws.
    /// </summary>
    private void Z1()
    {
        UnityEngine.GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        UnityEngine.Camera.main.GetComponent<Message_script>()._messageContent = _askBlah;
    }
}
/// <summary>
/// Runs once. The first click disables and saves its own collider, then enables zClick_gate right
/// away. It also saves Roga's monster_tusit state, so after a reload only the gate click remains.
/// Z1 only releases FullBlock and shows the message.
/// </summary>
public class Gate_firstclick : UnityEngine.MonoBehaviour
{
    public string _askBlah;
    public string _askBlah_ID;
    private void Start()
    {
        _askBlah = CoreGame.WRX.GetStringByID(_askBlah_ID);
    }
    private void OnMouseDown()
    {
        if (UnityEngine.Input.GetMouseButtonDown(0))
        {
            this.gameObject.GetComponent<UnityEngine.Collider2D>().enabled = false;
            CoreGame.SaveProfile.SaveXML(this.gameObject.name, UnityEngine.Application.loadedLevelName);
            UnityEngine.GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = true;

            AnimatorEdit.OnClicked += new AnimatorEdit.Click(Z1);
            base.StartCoroutine(AnimatorEdit.FinishAnimation(UnityEngine.GameObject.Find("Roga").transform, "monster_vipal"));
            // StartCoroutine runs the coroutine up to its first yield before returning, so this
            // save happens after that first part of monster_vipal.
            CoreGame.SaveProfile.SaveAnimationState("Roga", "monster_tusit", UnityEngine.Application.loadedLevelName);
            UnityEngine.GameObject.Find("zClick_gate").GetComponent<UnityEngine.Collider2D>().enabled = true;
            CoreGame.SaveProfile.SaveXML("zClick_gate", "Collider", UnityEngine.Application.loadedLevelName);
        }
    }
    private void Z1()
    {
        UnityEngine.GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        UnityEngine.Camera.main.GetComponent<Message_script>()._messageContent = _askBlah;
    }
}
/// <summary>
/// First of four wing steps on KriloGorn: brokwing, gaiki, gaikluch, then molotwing. Each F1
/// disables its own zApply zone, and each Z1 enables the next step's zone. The saved KriloGorn
/// state advances through state_krilo, state_gayki, state_gaykicrut and state_krilo_gotovo.
/// </summary>
public class Gorn2_brokwing : Apply
{
    private void F1()
    {
        UnityEngine.GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = true;
        UnityEngine.GameObject.Find("zApply_brokwing").GetComponent<UnityEngine.Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML("zApply_brokwing", UnityEngine.Application.loadedLevelName);
        UnityEngine.GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        CoreGame.SaveProfile.SaveXML("zApply_gaiki", "Collider", UnityEngine.Application.loadedLevelName);
        // krulo3 is saved as SpriteOn here and shown in Z1. Gorn2_molotwing later saves it as
        // EnabledOff and deactivates it.
        CoreGame.SaveProfile.SaveXML("krulo3", "SpriteOn", UnityEngine.Application.loadedLevelName);
        CoreGame.SaveProfile.SaveAnimationState("KriloGorn", "state_krilo", UnityEngine.Application.loadedLevelName);
        UnityEngine.GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = true;

        AnimatorEdit.OnClicked += new AnimatorEdit.Click(Z1);
        base.StartCoroutine(AnimatorEdit.FinishAnimation(UnityEngine.GameObject.Find("KriloGorn").transform, "set_krilo"));
    }
    protected override void Start()
    {
        base.Start();
        FirstApply += F1;
    }
    private void Z1()
    {
        UnityEngine.GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        UnityEngine.GameObject.Find("zApply_gaiki").GetComponent<UnityEngine.Collider2D>().enabled = true;
        UnityEngine.GameObject.Find("krulo3").GetComponent<UnityEngine.SpriteRenderer>().enabled = true;
    }
}
/// <summary>
/// Second wing step. Its zone is enabled by Gorn2_brokwing.Z1, and after set_gayks its Z1 enables
/// zApply_gaikluch.
/// </summary>
public class Gorn2_gaiki : Apply
{
    private void F1()
    {
        UnityEngine.GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = true;
        UnityEngine.GameObject.Find("zApply_gaiki").GetComponent<UnityEngine.Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML("zApply_gaiki", UnityEngine.Application.loadedLevelName);
        UnityEngine.GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        CoreGame.SaveProfile.SaveXML("zApply_gaikluch", "Collider", UnityEngine.Application.loadedLevelName);
        CoreGame.SaveProfile.SaveAnimationState("KriloGorn", "state_gayki", UnityEngine.Application.loadedLevelName);
        UnityEngine.GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = true;

        AnimatorEdit.OnClicked += new AnimatorEdit.Click(Z1);
        base.StartCoroutine(AnimatorEdit.FinishAnimation(UnityEngine.GameObject.Find("KriloGorn").transform, "set_gayks"));
    }
    protected override void Start()
    {
        base.Start();
        FirstApply += F1;
    }
    private void Z1()
    {
        UnityEngine.GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        UnityEngine.GameObject.Find("zApply_gaikluch").GetComponent<UnityEngine.Collider2D>().enabled = true;
    }
}
/// <summary>
/// Third wing step. After gaiki_rotate it enables zApply_molotwing.
/// </summary>
public class Gorn2_gaikluch : Apply
{
    private void F1()
    {
        UnityEngine.GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = true;
        UnityEngine.GameObject.Find("zApply_gaikluch").GetComponent<UnityEngine.Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML("zApply_gaikluch", UnityEngine.Application.loadedLevelName);
        UnityEngine.GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        CoreGame.SaveProfile.SaveXML("zApply_molotwing", "Collider", UnityEngine.Application.loadedLevelName);
        CoreGame.SaveProfile.SaveAnimationState("KriloGorn", "state_gaykicrut", UnityEngine.Application.loadedLevelName);
        UnityEngine.GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = true;

        AnimatorEdit.OnClicked += new AnimatorEdit.Click(Z1);
        base.StartCoroutine(AnimatorEdit.FinishAnimation(UnityEngine.GameObject.Find("KriloGorn").transform, "gaiki_rotate"));
    }
    protected override void Start()
    {
        base.Start();
        FirstApply += F1;
    }
    private void Z1()
    {
        UnityEngine.GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        UnityEngine.GameObject.Find("zApply_molotwing").GetComponent<UnityEngine.Collider2D>().enabled = true;
    }
}
/// <summary>
/// Final wing step. It replaces krulo3 with krulo1 and enables the i29_newwing pickup, whose pick
/// Events_29.Z7 handles.
/// </summary>
public class Gorn2_molotwing : Apply
{
    private void F1()
    {
        UnityEngine.GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = true;
        UnityEngine.GameObject.Find("zApply_molotwing").GetComponent<UnityEngine.Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML("zApply_molotwing", UnityEngine.Application.loadedLevelName);
        UnityEngine.GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        CoreGame.SaveProfile.SaveXML("i29_newwing", "Collider", UnityEngine.Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("krulo3", "EnabledOff", UnityEngine.Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("krulo1", "SpriteOn", UnityEngine.Application.loadedLevelName);
        CoreGame.SaveProfile.SaveAnimationState("KriloGorn", "state_krilo_gotovo", UnityEngine.Application.loadedLevelName);
        UnityEngine.GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = true;

        AnimatorEdit.OnClicked += new AnimatorEdit.Click(Z1);
        base.StartCoroutine(AnimatorEdit.FinishAnimation(UnityEngine.GameObject.Find("KriloGorn").transform, "molotom_po_krilu"));
    }
    protected override void Start()
    {
        base.Start();
        FirstApply += F1;
    }
    private void Z1()
    {
        UnityEngine.GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        UnityEngine.GameObject.Find("i29_newwing").GetComponent<UnityEngine.Collider2D>().enabled = true;
        // After SetActive(false), Find("krulo3") returns null, which matches the EnabledOff record
        // saved in F1.
        UnityEngine.GameObject.Find("krulo3").SetActive(false);
        UnityEngine.GameObject.Find("krulo1").GetComponent<UnityEngine.SpriteRenderer>().enabled = true;
    }
}
