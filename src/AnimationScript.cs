using UnityEngine;

// This is an helper script to let you easily animate your sprite.

[System.Serializable]
public class AnimationScript : MonoBehaviour {

	// Simple Sprite Tile Animation control

	public int uvAnimationTileX = 24; //Here you can place the number of columns of your sheet.
	public int uvAnimationTileY = 1; //Here you can place the number of rows of your sheet.
	public float framesPerSecond = 10f; //Here you can set the speed for your animation.
	
	/// <summary>
	/// Cycles through a grid of cells at framesPerSecond. With 24x1 cells and 10 fps, at 3.0 s the
	/// index is 30 % 24 = 6, so the offset is (0.25, 0). A zero tile count makes the modulo throw.
	/// </summary>
	public virtual void Update ()
	{
		//Calculate index
		int index = (int)(Time.time * framesPerSecond);
		//Repeat when exhausting all cells
		index = index % (uvAnimationTileX * uvAnimationTileY);
		
		//Size of every cell
		Vector2 size = new Vector2(1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);
		
		//split into horizontal and vertical index
		int uIndex = index % uvAnimationTileX;
		int vIndex = index / uvAnimationTileX;
	
		//build offset
		//v coordinate is the bottom of the image in opengl so we need to invert.
		Vector2 offset = new Vector2(uIndex * size.x, (1.0f - size.y) - vIndex * size.y);
		
		// Scale and offset together crop the texture down to a single cell.
		renderer.material.SetTextureOffset ("_MainTex", offset);
		renderer.material.SetTextureScale ("_MainTex", size);
		}
}
