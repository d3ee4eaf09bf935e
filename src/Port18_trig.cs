using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// After a level loads, hooks LoadScenes.Show so that, when the scene shows, the portal appears if
/// TriggerPortal exists and zone_portal does not. It saves that outcome, plays portal_proyavilsya
/// on por20 behind FullBlock, and Z1 opens zone_20 once OnClicked fires.
/// </summary>
public class Port18_trig : MonoBehaviour
{ 
    private void OnLevelWasLoaded()
    {
        LoadScenes ls = FindObjectOfType(typeof(LoadScenes)) as LoadScenes;
        ls.Show += ()=>
        {
            GameObject z1 = GameObject.Find("zone_portal");
            GameObject port = GameObject.Find("TriggerPortal");
            // GameObject.Find returns null for missing or inactive objects, so zone_portal must be
            // absent or inactive.
            if (port != null && z1 == null)
            {
                CoreGame.SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
                CoreGame.SaveProfile.SaveXML("zone_20", "Collider", Application.loadedLevelName);
                CoreGame.SaveProfile.SaveAnimationState("por20", "portalready", Application.loadedLevelName);
                 GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
                AnimatorEdit.OnClicked += Z1;
                StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("por20").transform, "portal_proyavilsya"));
            }
        };
    }

    /// <summary>
    /// Z1 turns FullBlock off and removes itself from OnClicked, then enables zone_20, which was
    /// saved as an enabled collider above.
    /// </summary>
    private void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        GameObject.Find("zone_20").GetComponent<Collider2D>().enabled = true;
    }
}
