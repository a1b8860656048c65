using UnityEngine;

[System.Serializable]
public class TileScript : MonoBehaviour {

	public int TileMode;
	public GameObject EditorManagerObject;
	
	//Tile Variants 0-9
	public GameObject[] TileObjects;
	
	public virtual void BuildTile () {
		//Turn on only the variant of this mode
		for(int i = 0; i < TileObjects.Length; i++){
			TileObjects[i].active = (i == TileMode);
		}
	}
	
	void OnMouseDown () {
		//Paint the tile with the chosen mode
		EditorManagerScript EditorManager = (EditorManagerScript) EditorManagerObject.GetComponent(typeof(EditorManagerScript));
		TileMode = EditorManager.EditorTileMode;
		BuildTile();
	}
}
