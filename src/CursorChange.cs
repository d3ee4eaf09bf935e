/*
 * Draws an animated software cursor with IMGUI in place of the hidden hardware one. The SC
 * property picks which texture set loops. Update advances the frame and the pulse and sway
 * offsets. OnGUI, scaled from a 1366-pixel-wide layout, draws the chosen set at the mouse: the
 * animated textures, or the first texture of a Sys set when GlobalConstant.SystemCursors is on.
 * Start publishes the instance as the static Cursor, and SetActive turns drawing off or on.
 */
using UnityEngine;

public class CursorChange : MonoBehaviour 
{
	public enum StateCursor
	{
		Default,
		Pointer,
		PickUp,
		Apply,
		PickInventory,
		Forvard,
		Left,
		Right,
		Back,
		VincCur,
	}


	/// <summary>
	/// Animation frames for each state. Drawing indexes these arrays, so an empty array cannot be
	/// drawn.
	/// </summary>
	public Texture2D[] Default;
	public Texture2D[] Pointer;
	public Texture2D[] PickUp;
	public Texture2D[] Apply;
	public Texture2D[] PickInventory;
	public Texture2D[] Forvard;
	public Texture2D[] Left;
	public Texture2D[] Right;
	public Texture2D[] Back;
	public Texture2D[] VincCur;


	/// <summary>
	/// Alternatives used when GlobalConstant.SystemCursors is true. Only the first texture of each
	/// is drawn.
	/// </summary>
	public Texture2D[] SysDefault;
	public Texture2D[] SysPointer;
	public Texture2D[] SysPickUp;
	public Texture2D[] SysApply;
	public Texture2D[] SysPickInventory;
	public Texture2D[] SysForvard;
	public Texture2D[] SysLeft;
	public Texture2D[] SysRight;
	public Texture2D[] SysBack;
	public Texture2D[] SysVincCur;
	public static CursorChange Cursor;
	public Texture2D invent;

	/// <summary>
	/// Ratio of screen width to 1366. It is set in OnGUI and read by Update for the sway range.
	/// </summary>
	Vector3 scale;
	Vector3 mousePos;
	int SizeXcur = 128;
	int SizeYcur = 128;
	int currentFrame;
	int allFrame;
	/// <summary>
	/// Length of one full loop of any animation, in seconds. timeFrame is this value divided by the
	/// frame count.
	/// </summary>
	float TimeFrame = 0.5f;
	float timeFrame;
	float currScale = 1;
	/// <summary>
	/// True while the pointer pulse is shrinking.
	/// </summary>
	bool stateScale;
	float currMove;
	/// <summary>
	/// True while the sway offset is moving in the negative direction.
	/// </summary>
	bool stateMove;
	float counter;

	public bool Off;
	StateCursor sc;
	public StateCursor SC
	{
		get{ return sc; }
		// Changes are ignored while the player holds an item, so the cursor keeps its earlier
		// state. Each state restarts at frame 0 with timeFrame = 0.5 / frames; for example, 4
		// frames give 0.125 s each. An empty array gives an infinite timeFrame, so the frame never
		// advances. The movement states also reset the sway to 0.
		set
		{
			if(CoreGame.player.itemInHand == string.Empty)
			{
				sc = value;
				
				switch (sc) 
				{
				case StateCursor.Default:
					allFrame = Default.Length;
					timeFrame = TimeFrame / allFrame;
					currentFrame = 0;
					break;
				case StateCursor.Pointer:
					allFrame = Pointer.Length;
					timeFrame = TimeFrame / allFrame;
					currentFrame = 0;
					break;
				case StateCursor.PickUp:
					allFrame = PickUp.Length;
					timeFrame = TimeFrame / allFrame;
					currentFrame = 0;
					break;
				case StateCursor.Apply:
					allFrame = Apply.Length;
					timeFrame = TimeFrame / allFrame;
					currentFrame = 0;
					break;
				case StateCursor.PickInventory:
					allFrame = PickInventory.Length;
					timeFrame = TimeFrame / allFrame;
					currentFrame = 0;
					break;
				case StateCursor.Forvard:
					allFrame = Forvard.Length;
					timeFrame = TimeFrame / allFrame;
					currentFrame = 0;
					currMove = 0;
					break;
				case StateCursor.Left:
					allFrame = Left.Length;
					timeFrame = TimeFrame / allFrame;
					currentFrame = 0;
					currMove = 0;
					break;
				case StateCursor.Right:
					allFrame = Right.Length;
					timeFrame = TimeFrame / allFrame;
					currentFrame = 0;
					currMove = 0;
					break;
				case StateCursor.Back:
					allFrame = Back.Length;
					timeFrame = TimeFrame / allFrame;
					currentFrame = 0;
					currMove = 0;
					break;
				case StateCursor.VincCur:
					allFrame = VincCur.Length;
					timeFrame = TimeFrame / allFrame;
					currentFrame = 0;
					break;
				}
			}
		}
	}

	public void SetActive(bool state)
	{
		Off = !state;
	}

	// Use this for initialization
	void Start () 
	{
		Cursor = this;
		Screen.showCursor = false;
		SC = StateCursor.Default;

	}
	
	// Update is called once per frame
	void Update () 
	{


		// counter accumulates frame time. Once it reaches timeFrame, the frame advances and wraps
		// to 0 after the last one.
		if (counter >= timeFrame) {
			if (currentFrame < allFrame - 1) {
				currentFrame++;
			} else {
				currentFrame = 0;
			}
			counter = 0;
		} else {
			counter += Time.deltaTime;
		}
		// Pulses currScale between 0.8 and 1.2 at one unit per second, taking about 0.4 s each
		// way. Only the Pointer state uses it.
		if (stateScale) {
			if (currScale > 0.8f) {
				currScale -= Time.deltaTime;
			} else {
				stateScale = false;
			}
		} else {
			if (currScale < 1.2f) {
				currScale += Time.deltaTime;
			} else {
				stateScale = true;
			}
		}
		// Sways currMove between +10 and -10 times the width ratio at 40 pixels per second, which
		// takes about 0.5 s per side on a 1366-wide screen. Before OnGUI first sets scale, the
		// ratio is zero, so both bounds are zero.
		if (!stateMove) {
			if (currMove < 10 * scale.x) {
				currMove += Time.deltaTime * 40;
			} else {
				stateMove = true;
			}
		} else {
			if (currMove > -10 * scale.x) {
				currMove -= Time.deltaTime * 40;
			} else {
				stateMove = false;
			}
		}
	}
	void OnGUI()
	{
		// A lower depth draws over other GUI, keeping the cursor on top.
		GUI.depth = -1;

		// Both axes scale by width, so the cursor keeps its aspect ratio. For example, a 1920-wide
		// screen gives about 1.41.
		scale.x = Screen.width/1366f;
		scale.y = Screen.width/1366f;
		
		mousePos = Input.mousePosition;
		
		
		// Nothing is drawn while Off is set or while the mouse is at or beyond the top or bottom
		// edge.
		if(Off == false && mousePos.y > 0 && mousePos.y < Screen.height)
		{
			switch (sc) 
			{
			case StateCursor.Default:
				if(!GlobalConstant.SystemCursors)
				{
					ShowCursor(Default);
				}		
				else
				{
					ShowCursorSystem(SysDefault);
				}
				break;
			case StateCursor.Pointer:
				if(!GlobalConstant.SystemCursors)
				{
					ShowCursorScale(Pointer);
				}		
				else
				{
					ShowCursorScaleSystem(SysPointer);
				}
				break;
			case StateCursor.PickUp:
				if(!GlobalConstant.SystemCursors)
				{
					ShowCursor(PickUp);
				}							
				else
				{
					ShowCursorSystem(SysPickUp);
				}
				break;
			case StateCursor.Apply:
				if(!GlobalConstant.SystemCursors)
				{
					ShowCursor(Apply);
				}							
				else
				{
					ShowCursorSystem(SysApply);
				}
				break;
			case StateCursor.PickInventory:
				if(!GlobalConstant.SystemCursors)
				{
					ShowInventory(PickInventory);
				}							
				else
				{
					ShowInventorySystem(SysPickInventory);
				}
				break;
			case StateCursor.Forvard:
				if(!GlobalConstant.SystemCursors)
				{
					ShowMoveVertic(Forvard);
				}
				else
				{
					ShowMoveVerticSystem(SysForvard);
				}
				break;
			case StateCursor.Left:
				if(!GlobalConstant.SystemCursors)
				{
					ShowMoveHoriz(Left);
				}
				else
				{
					ShowMoveHorizSystem(SysLeft);
				}
				break;
			case StateCursor.Right:
				if(!GlobalConstant.SystemCursors)
				{
					ShowMoveHoriz(Right);
				}
				else
				{
					ShowMoveHorizSystem(SysRight);
				}
				break;
			case StateCursor.Back:
				if(!GlobalConstant.SystemCursors)
				{
					ShowMoveVertic(Back);
				}
				else
				{
					ShowMoveVerticSystem(SysBack);
				}
				break;
			case StateCursor.VincCur:
				if(!GlobalConstant.SystemCursors)
				{
					ShowCursor(VincCur);
				}
				else
				{
					ShowCursorSystem(SysVincCur);
				}
				break;
			}
		}
	}
	void  ShowCursor(Texture2D[] arr)
	{
		// GUI y runs downward, hence Screen.height - mousePos.y. The texture's top-left corner
		// sits at the mouse point.
		GUI.DrawTexture (new Rect (mousePos.x , Screen.height - mousePos.y, scale.x * SizeXcur, scale.y * SizeYcur), arr [currentFrame]);
	}
	void  ShowCursorSystem(Texture2D[] arr)
	{
		GUI.DrawTexture (new Rect (mousePos.x , Screen.height - mousePos.y, scale.x * 32, scale.y * 32), arr [0]);
	}

	void  ShowCursorScale(Texture2D[] arr)
	{
		// Keeps the 64-pixel pointer centred while it pulses by offsetting it by half the
		// shrinkage. At ratio 1 and currScale 0.8, the size is 51.2 and the offset 6.4.
		GUI.DrawTexture (new Rect (mousePos.x + (scale.x * 64 - scale.x * 64 * currScale)/2, Screen.height - mousePos.y + (scale.y * 64 - scale.y * 64 * currScale)/2, currScale * scale.x * 64, currScale  * scale.y * 64), arr [currentFrame]);
	}

	void  ShowCursorScaleSystem(Texture2D[] arr)
	{
		// Same layout with the scale fixed at 1, so the offset is zero.
		GUI.DrawTexture (new Rect (mousePos.x + (scale.x * 64 - scale.x * 64 * 1)/2, Screen.height - mousePos.y + (scale.y * 64 - scale.y * 64 * 1)/2, 1 * scale.x * 64, 1    * scale.y * 64), arr [0]);
	}

	void  ShowInventory(Texture2D[] arr)
	{
		// Draws the invent texture first, 40 right of and 20 below the mouse, then draws the
		// cursor over it.
		GUI.DrawTexture (new Rect (mousePos.x + 40 * scale.x , Screen.height - mousePos.y + 20 * scale.y, 60 * scale.x, 60 * scale.y), invent);
		GUI.DrawTexture (new Rect (mousePos.x , Screen.height - mousePos.y, scale.x * 128, scale.y * 128), arr [currentFrame]);
	}

	void  ShowInventorySystem(Texture2D[] arr)
	{
		GUI.DrawTexture (new Rect (mousePos.x + 40 * scale.x , Screen.height - mousePos.y + 20 * scale.y, 60 * scale.x, 60 * scale.y), invent);
		GUI.DrawTexture (new Rect (mousePos.x , Screen.height - mousePos.y, scale.x * 32, scale.y * 32), arr [0]);
	}

	void  ShowMoveHoriz(Texture2D[] arr)
	{
		// Centred horizontally on the mouse and shifted by currMove, so the left and right arrows
		// sway sideways.
		GUI.DrawTexture (new Rect (mousePos.x - scale.y * SizeYcur/2 + currMove, Screen.height - mousePos.y, scale.x * SizeXcur, scale.y * SizeYcur), arr [currentFrame]);
	}

	void  ShowMoveVertic(Texture2D[] arr)
	{
		// The forward and back arrows sway vertically instead.
		GUI.DrawTexture (new Rect (mousePos.x - scale.y * SizeYcur/2, Screen.height - mousePos.y + currMove, scale.x * SizeXcur, scale.y * SizeYcur), arr [currentFrame]);
	}
	void  ShowMoveHorizSystem(Texture2D[] arr)
	{
		// The system arrows are a fixed 62-pixel texture centred on the mouse, with no sway.
		GUI.DrawTexture (new Rect (mousePos.x - scale.y * 62/2, Screen.height - mousePos.y, scale.x * 62, scale.y * 62), arr [0]);
	}
	
	void  ShowMoveVerticSystem(Texture2D[] arr)
	{
		GUI.DrawTexture (new Rect (mousePos.x - scale.y * 62/2, Screen.height - mousePos.y, scale.x * 62, scale.y * 62), arr [0]);
	}
}
