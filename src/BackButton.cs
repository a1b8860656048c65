/*
 * Loads scene 0 when BackToTitle is 1, otherwise the scene index saved under LastRoom.
 */
using UnityEngine;

[System.Serializable]
public class BackButton : MonoBehaviour {

	public int BackToTitle = 0;
	
	void OnMouseDown () {
		if(BackToTitle == 1){
			Application.LoadLevel(0);
		}
		else{
			int LastRoom = PlayerPrefs.GetInt("LastRoom");
			Application.LoadLevel(LastRoom);
		}
	}
}
