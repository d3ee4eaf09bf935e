using UnityEngine;

public class PartPick : MonoBehaviour
{
		/// <summary>
		/// A drop counts only when this object is named after the carried part plus f and the part
		/// lies within 0.2 world units of it.
		/// </summary>
		public void OnMouseDown ()
		{
				// Если запущен флаг захвата детали      && имя объекта равно имени детали + f
				if (Game_05_camera.pickPart && (Game_05_camera.dp.transform.name + "f") == name &&
				    //дистанция до детали не больше 0.2
						Vector2.Distance ((Vector2)transform.position, (Vector2)Game_05_camera.dp.transform.position) < 0.2f)
				{ 
						
						GetComponent<Collider2D> ().enabled = false;

						CursorChange.Cursor.Off = false;
						GetComponent<SpriteRenderer> ().enabled = true;
						GetComponent<SpriteRenderer> ().material.shader = Shader.Find ("Particles/Alpha Blended");
						GetComponent<SpriteRenderer> ().material.SetColor ("_TintColor", new Color (0.3f, 0.3f, 0.3f, 1));
						// Deactivating the part halts its MovePart coroutine, so pickPart and dp
						// are cleared here instead.
						Game_05_camera.dp.gameObject.SetActive (false);
						Game_05_camera.dp.move = false;
			
						Game_05_camera.pickPart = false;
						Game_05_camera.dp = null;

						Game_05_camera.part -= 1;
						GameObject.Find ("blockBrush").GetComponent<Collider2D> ().enabled = false;

						if (Game_05_camera.part == 0) {
								Game_05_camera.GC.CompliteGame ();
						}
				}else if(Game_05_camera.dp!=null){
						GameObject.Find ("blockBrush").GetComponent<Collider2D> ().enabled = false;
						CursorChange.Cursor.Off = false;
						Game_05_camera.dp.move = false;
				}
		}
}
