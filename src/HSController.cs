using System.Collections;
using UnityEngine;

[System.Serializable]
public class HSController : MonoBehaviour {

	//Where the adventures are uploaded to
	public string addAdventureURL = "http://localhost:8080/addadventure?";
	
	//Send the adventure code to the server
	public IEnumerator postScore (string adventureCode) {
		WWW hs_post = new WWW(addAdventureURL + "code=" + WWW.EscapeURL(adventureCode));
		yield return hs_post;
		
		if(hs_post.error != null){
			Debug.Log("There was an error posting the adventure: " + hs_post.error);
		}
		else{
			Debug.Log("Server: " + hs_post.text);
		}
	}
}
