// A small working replacement of the iTween tweening package's path component, written for this
// project from the calls its scripts make (not the original package). A path is a named list of
// nodes that iTween.MoveTo can follow through iTweenPath.GetPath(name).
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class iTweenPath : MonoBehaviour
{
	/// <summary>Every registered path, keyed by its lowercased name.</summary>
	public static Dictionary<string, iTweenPath> paths = new Dictionary<string, iTweenPath>();

	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3>();

	/// <summary>The number of nodes; setting it grows or shrinks the live list.</summary>
	public int nodeCount
	{
		get { return nodes.Count; }
		set
		{
			while (nodes.Count < value) nodes.Add(Vector3.zero);
			if (value >= 0 && nodes.Count > value) nodes.RemoveRange(value, nodes.Count - value);
		}
	}

	void Awake() { Register(); }
	void OnEnable() { Register(); }

	void OnDestroy()
	{
		iTweenPath found;
		if (pathName != null && paths.TryGetValue(pathName.ToLower(), out found) && found == this)
			paths.Remove(pathName.ToLower());
	}

	void Register()
	{
		if (!string.IsNullOrEmpty(pathName)) paths[pathName.ToLower()] = this;
	}

	/// <summary>The nodes of the named path as a new array, or null if there is no such path.</summary>
	public static Vector3[] GetPath(string name)
	{
		iTweenPath path;
		if (name == null) return null;
		if (!paths.TryGetValue(name.ToLower(), out path) || path == null)
		{
			// A path whose name was set after Awake is found and registered here.
			path = null;
			foreach (iTweenPath p in FindObjectsOfType(typeof(iTweenPath)))
			{
				if (p.pathName != null && p.pathName.ToLower() == name.ToLower()) { p.Register(); path = p; }
			}
			if (path == null) return null;
		}
		return path.nodes.ToArray();
	}
}
