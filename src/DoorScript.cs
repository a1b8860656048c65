/*
 * When a Player-tagged collider enters and a key is held, the door spends one key, refreshes the
 * HUD, plays the door sound and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class DoorScript : MonoBehaviour {

	public GameObject GameManagerObject;
	
	public virtual void OnTriggerEnter (Collider col) {
		if(col.tag == "Player"){
			GameManagerScript GameManager = (GameManagerScript) GameManagerObject.GetComponent(typeof(GameManagerScript));
			if(GameManager.Key > 0){
				GameManager.Key -= 1;
				GameManager.HudControl();
				
				GameManager.DoorSound.Play();
				Destroy(this.gameObject);
			}
		}
	}
}
