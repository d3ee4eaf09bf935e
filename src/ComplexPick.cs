/*
 * Lets the player pick up a scene item and carry it as a cursor image. Clicking stores Main's name
 * as the held item, swaps in the Main sprite, hides the renderer and draws the texture at the
 * mouse in OnGUI. The static CP holds the one carried item, so another pick is refused until CP is
 * cleared. Right or middle click, Escape, or a left click after three frames sends the item back
 * through GoHome, which restores the sprite and frees CP. An apply target instead calls Clear,
 * which removes the item and saves it as disabled.
 */
using UnityEngine;
using System.Collections;

public class ComplexPick : MoveInScreen {
	public Sprite Main;
	public GameObject Block;
	private Sprite OldSprite;
	
	private bool itemInHand;
	private Rect sizeSprite;
	private Texture textSprite;
	Vector3 scale;
	
	private Rect posObject;
	
	public GameObject SetGameObject;
	public WindowPickItem.CloseMove Pick;
	GameObject go;
	
	protected Vector3 oldPos;
	public static ComplexPick CP;
	
	//Click
	void OnMouseUp() {
		// The first branch needs the item listed in the GUIHog panel under its parent's name,
		// nothing held and nothing carried; the else branch allows the same pick for items under
		// an ActivationZone.
		if (Camera.main.GetComponent<GUIHog>().Contains(this.transform.parent.name) && CoreGame.player.itemInHand == string.Empty && CP == null) {
		// By operator precedence this reads (has ApplyHogEdit and its State is false) or has none.
		if(this.GetComponent<ApplyHogEdit>() != null && !this.GetComponent<ApplyHogEdit>().State || this.GetComponent<ApplyHogEdit>() == null) {
			// Pick is a one-shot callback: it runs once, then is dropped.
			if (Pick != null)
			{
				Pick();
				Pick = null;
			}
			
			GameObject.Find("inventory_hog").collider2D.enabled = false;
			CoreGame.player.itemInHand = Main.name;
			this.collider2D.enabled = false;
			Block.collider2D.enabled = true;
			if (SetGameObject != null) {
				SetGameObject.SetActive(false);
			}
			OldSprite = this.GetComponent<SpriteRenderer>().sprite;
			this.GetComponent<SpriteRenderer>().sprite = Main;
			CP = this;
			oldPos = this.transform.position;
			
			takeItems = true;
			itemInHand = true;
			// Maps the 1366x768 layout to the screen; at 1920x1080 both factors are about 1.41,
			// and OnGUI uses them as its matrix scale.
			scale.x = Screen.width/1366f;
			scale.y = Screen.height/768f;
			scale.z = 1;
			sizeSprite = this.GetComponent<SpriteRenderer>().sprite.rect;
			textSprite = this.GetComponent<SpriteRenderer>().sprite.texture;
			this.GetComponent<SpriteRenderer>().enabled = false;
			StartCoroutine("CursorItem");
		}
		} else if (this.GetComponentInParent<ActivationZone>() != null && CoreGame.player.itemInHand == string.Empty && CP == null) {
			GameObject.Find("inventory_hog").collider2D.enabled = false;
			CoreGame.player.itemInHand = Main.name;
			this.collider2D.enabled = false;
			Block.collider2D.enabled = true;
			if (SetGameObject != null) {
				SetGameObject.SetActive(false);
			}
			OldSprite = this.GetComponent<SpriteRenderer>().sprite;
			this.GetComponent<SpriteRenderer>().sprite = Main;
			CP = this;
			oldPos = this.transform.position;
			
			takeItems = true;
			itemInHand = true;
			scale.x = Screen.width/1366f;
			scale.y = Screen.height/768f;
			scale.z = 1;
			sizeSprite = this.GetComponent<SpriteRenderer>().sprite.rect;
			textSprite = this.GetComponent<SpriteRenderer>().sprite.texture;
			this.GetComponent<SpriteRenderer>().enabled = false;
			StartCoroutine("CursorItem");
		}
	}
	
	void Update() {
		if(CP == this) {
			if (Input.GetMouseButtonDown(1) || Input.GetMouseButtonDown(2) || Input.GetKeyDown("escape")) {
				CoreGame.player.itemInHand = string.Empty;
				takeItems = false;
				StartCoroutine(GoHome(oldPos));
			}
			
			// A left click returns the item only after WaitFrame's three frames; if Clear
			// deactivates the object in that time, Unity stops the coroutine and the item stays
			// gone.
			if (takeItems && Input.GetMouseButtonDown(0)) {
				StartCoroutine(WaitFrame());
			}
		}
	}
	
	void OnGUI() {
		if(itemInHand) {
			GUI.depth = 30;
			Matrix4x4 temp = GUI.matrix;
			GUI.matrix = Matrix4x4.TRS(Vector3.zero,Quaternion.identity,scale);
			// The mouse position is divided back into 1366x768 space and y is flipped, because GUI
			// y runs downward; the image is centred 60 units right of and below the cursor.
			posObject = new Rect(Input.mousePosition.x/scale.x + 60 - sizeSprite.width/2,768 - Input.mousePosition.y/scale.y + 60 - sizeSprite.height/2, sizeSprite.width, sizeSprite.height);
			GUI.DrawTexture(posObject, textSprite);
			
			GUI.matrix = temp;
		}
	}
	
	/// <summary>
	/// Re-enables the inventory collider and the renderer before the base move runs. Only after
	/// that move finishes does it restore the position, sprite and SetGameObject and free CP and
	/// Block.
	/// </summary>
	public override IEnumerator GoHome(Vector3 pos) {
		
		GameObject.Find("inventory_hog").collider2D.enabled = true;
		this.GetComponent<SpriteRenderer>().enabled = true;
		itemInHand = false;
		yield return StartCoroutine(base.GoHome(pos));
		
		this.transform.position = pos;
		this.GetComponent<SpriteRenderer>().sprite = OldSprite;
		if (SetGameObject != null) {
			SetGameObject.SetActive(true);
		}
		CoreGame.player.itemInHand = string.Empty;
		CP = null;
		Block.collider2D.enabled = false;
		
	}
	
	/// <summary>
	/// Unlike GoHome, this keeps the swapped sprite and deactivates the object, saving it and
	/// SetGameObject as EnabledOff so they stay hidden on reload.
	/// </summary>
	public void Clear() {
		GameObject.Find("inventory_hog").collider2D.enabled = true;
		this.GetComponent<SpriteRenderer>().enabled = true;
		itemInHand = false;
		CoreGame.player.itemInHand = string.Empty;
		Block.collider2D.enabled = false;
		takeItems = false;
		CoreGame.SaveProfile.SaveXML(this.name, WriteAndReadXML.Parametrs.EnabledOff, Camera.main.GetComponent<GUIHog>().Type_HOG +"_"+ Application.loadedLevelName);
		
		if (SetGameObject != null) {
			CoreGame.SaveProfile.SaveXML(SetGameObject.name, WriteAndReadXML.Parametrs.EnabledOff, Camera.main.GetComponent<GUIHog>().Type_HOG +"_"+ Application.loadedLevelName);
		}
		CP = null;
		this.gameObject.SetActive(false);
	}
	
	public IEnumerator WaitFrame() {
		int i = 0;
		while(i < 3) {
			i++;
			yield return null;
		}
		
		if (CP = this) {
			StartCoroutine(GoHome(oldPos));
		}
	}
}
