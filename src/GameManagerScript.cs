using UnityEngine;

[System.Serializable]
public class GameManagerScript : MonoBehaviour {

	public int HP = 3;
	public int Key = 0;
	
	public AudioSource DoorSound;
	public AudioSource SlashSound;
	
	public GUIText HudText;
	
	//Write HP and keys to the HUD
	public virtual void HudControl () {
		HudText.text = "HP: " + HP + "  Keys: " + Key;
	}
}
