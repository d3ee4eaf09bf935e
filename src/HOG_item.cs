using UnityEngine;

/// <summary>
/// Holds an id and a name for one searchable item.
/// </summary>
public class HOG_item : MonoBehaviour
{
    public int _id;
    public string _name;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
