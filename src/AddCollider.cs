using UnityEngine;

/// <summary>
/// Pressing A adds another polygon collider to the named object on every press.
/// </summary>
public class AddCollider : MonoBehaviour {

	// Use this for initialization
    public PolygonCollider2D zxc;
	void Start () {
	
	}

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.A))
        {
             zxc=GameObject.Find("00_KPcool_pero").AddComponent(typeof(PolygonCollider2D)) as PolygonCollider2D;
        }
    }
}
