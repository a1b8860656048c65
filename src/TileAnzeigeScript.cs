using UnityEngine;

[System.Serializable]
public class TileAnzeigeScript : MonoBehaviour {

	public GameObject EditorManagerObject;
	
	//Show the chosen mode on the preview tile of this object
	public virtual void Anzeigen () {
		EditorManagerScript EditorManager = (EditorManagerScript) EditorManagerObject.GetComponent(typeof(EditorManagerScript));
		TileScript tile = (TileScript) GetComponent(typeof(TileScript));
		tile.TileMode = EditorManager.EditorTileMode;
		tile.BuildTile();
	}
}
