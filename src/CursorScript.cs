/*
 * Hides the system cursor and draws a texture at the pointer on each GUI pass, using Cursor2 while
 * the left button is held and Cursor1 otherwise.
 */
using UnityEngine;

[System.Serializable]
public class CursorScript : MonoBehaviour {

	public static bool showOriginal = true;
	
	public Texture2D originalCursor;
	public Texture2D Cursor1;
	public Texture2D Cursor2;
	public int cursorSizeX = 32;
	public int cursorSizeY = 32;
	
	// Use this for initialization.
	public virtual void Start () {
		Vector3 v3 = Input.mousePosition;
		v3.x = Screen.width / 2;
		
		Vector3 v4 = Input.mousePosition;
		v4.y = Screen.height / 2;
		
		
		Screen.showCursor = false;
	}
	
	public virtual void OnGUI () {
		// Subtracting half the size centres the texture, so with size 32 x becomes pointer x minus
		// 16; y is flipped because mouse positions count from the bottom and GUI rects from the
		// top.
		if(showOriginal)
				GUI.DrawTexture(new Rect(Input.mousePosition.x-cursorSizeX+cursorSizeX/2,Screen.height - Input.mousePosition.y-cursorSizeY+cursorSizeY/2,cursorSizeX,cursorSizeY),originalCursor);
	}
	
	// Update is called once per frame.
	public virtual void Update () {
		if(Input.GetMouseButton(0)){
			originalCursor = Cursor2;
			Screen.showCursor = false;
		}
		else{
			originalCursor = Cursor1;
		}
	}
}
