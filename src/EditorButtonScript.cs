/*
 * Clicking sets the editor manager's EditorTileMode to this button's number, then calls Anzeigen
 * on the linked TileAnzeigeScript, so that call runs with the new mode already set.
 */
using UnityEngine;

[System.Serializable]
public class EditorButtonScript : MonoBehaviour {

	public int ButtonNumber;
	public GameObject EditorManagerObject;
	public GameObject TileAnzeigenObject;
	
	void OnMouseDown () {
		EditorManagerScript EditorManager = (EditorManagerScript) EditorManagerObject.GetComponent(typeof(EditorManagerScript));
		//Take active object and set to mode X
		EditorManager.EditorTileMode = ButtonNumber;
		
		TileAnzeigeScript TileAnzeigen = (TileAnzeigeScript) TileAnzeigenObject.GetComponent(typeof(TileAnzeigeScript));
		TileAnzeigen.Anzeigen();
	}
}
