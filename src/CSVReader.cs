/*
 * Reads a semicolon-separated layout file and moves scene objects to the positions it lists,
 * scaling coordinates from a 1366×768 layout to the given size. Start, which can also be run from
 * the context menu, builds a reader from the path in s and keeps its parsed entries.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

public class CSVReader : MonoBehaviour
{
	public string s;
	public float currentWidth;
	public float currentHeight;
	public List<CSVObect> listObects = new List<CSVObect> ();

	public CSVReader (string filepath, float w, float h)
	{
		currentWidth = w;
		currentHeight = h;
		string[] data = File.ReadAllLines (filepath);
		float depth = 5;
		foreach (var item in data) {
			string[] elements = item.Split (';');
			try {
				// Column 1 is the name, and columns 5 to 8 are read as left, top, width and
				// height. The centre is passed on: for example, left 100 and width 40 give x 120.
				// A row that fails to parse is logged and skipped without raising depth.
				CSVObect CSVitem = new CSVObect (elements [1], float.Parse (elements [5]) + float.Parse (elements [7]) / 2, float.Parse (elements [6]) + float.Parse (elements [8]) / 2, depth, currentWidth, currentHeight);
				listObects.Add (CSVitem);
				// Each placed object sits 0.001 deeper than the previous one, starting at 5.
				depth += 0.001f;
			} catch (System.Exception ex) {
				Debug.Log (ex.Message);
			}
		}
	}
	
	[ContextMenu("Play")]
	void Start ()
	{
		CSVReader reader = new CSVReader (s, currentWidth, currentHeight);
		listObects = reader.listObects;
	}


	[System.Serializable]
	public class CSVObect
	{
		public string name;
		public float x;
		public float y;
		public Vector3 pos;

		public CSVObect (string NAME, float X, float Y, float Z, float currentWidth, float currentHeight)
		{
			name = NAME;
			// Scales from 1366×768 to the current size and flips Y because the layout counts from
			// the top. For example, with width 1920, X 683 becomes 960. Z is the distance from the
			// camera.
			pos = Camera.main.ScreenToWorldPoint(new Vector3 (X * currentWidth / 1366, currentHeight - Y * (currentHeight / 768), Z));
			x = X;
			y = Y;
			// Looks up both the lower-cased name and the exact name, so an object under either
			// spelling is moved.
			if(GameObject.Find (name.ToLower ()) != null)
			{
				GameObject.Find (name.ToLower ()).transform.position = pos;
			}
			if(GameObject.Find (name) != null)
			{
				GameObject.Find (name).transform.position = pos;
			}
		}
	}
}
