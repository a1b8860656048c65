/*
 * Shows a cartridge built from three part numbers, each from 0 to 9, by activating one of ten
 * variant objects per part, and lets the player slide it along z with the vertical axis or mouse
 * wheel. Start and BuildCartridge refresh the visible variants; CartridgeMakerButtons changes the
 * part fields and then calls BuildCartridge. Clicking stores MyAdventureCode and loads scene 2,
 * while SaveCartridgeToStrint appends the three part digits to a 36-character prefix kept under
 * the Adventure1 key.
 */
using UnityEngine;

[System.Serializable]
public class CartridgeScript : MonoBehaviour {

	/// <summary>
	/// Gates both scrolling in Update and the click in OnMouseDown; any value other than 1 disables
	/// them.
	/// </summary>
	public int Clickable = 1;
	
	/// <summary>
	/// Net seconds of forward scrolling; moving back is allowed only while this is above zero, so
	/// the cartridge cannot pass its start point by more than one frame's step, and the value can
	/// end slightly below zero.
	/// </summary>
	public float Scrollbar = 0;
	public int PressS = 0;
	
	//Cartridge Parts
	public int Cartridge = 1;
	public int Cover = 1;
	public int CoverArt = 1;
	
	//Cartridge Variants
	public GameObject CartridgeObject1;
	public GameObject CartridgeObject2;
	public GameObject CartridgeObject3;
	public GameObject CartridgeObject4;
	public GameObject CartridgeObject5;
	public GameObject CartridgeObject6;
	public GameObject CartridgeObject7;
	public GameObject CartridgeObject8;
	public GameObject CartridgeObject9;
	public GameObject CartridgeObject0;
	
	//Cover Variants
	public GameObject CoverObject1;
	public GameObject CoverObject2;
	public GameObject CoverObject3;
	public GameObject CoverObject4;
	public GameObject CoverObject5;
	public GameObject CoverObject6;
	public GameObject CoverObject7;
	public GameObject CoverObject8;
	public GameObject CoverObject9;
	public GameObject CoverObject0;
	
	//CoverArt Variants
	public GameObject CoverArtObject1;
	public GameObject CoverArtObject2;
	public GameObject CoverArtObject3;
	public GameObject CoverArtObject4;
	public GameObject CoverArtObject5;
	public GameObject CoverArtObject6;
	public GameObject CoverArtObject7;
	public GameObject CoverArtObject8;
	public GameObject CoverArtObject9;
	public GameObject CoverArtObject0;

	public string MyAdventureCode = "";
	
	// Use this for initialization.	
	public virtual void Start () {
		// Without this first build, every variant keeps its scene state until a button is clicked.
		BuildCartridge();
	}
	
	// Update is called once per frame.
	public virtual void Update () {
		if(Clickable == 1){
			float getInput = Input.GetAxisRaw("Vertical");
		
			float mousewheel = Input.GetAxis("Mouse ScrollWheel");
			
			// Axis values below -0.8 or a downward wheel move toward +z at 180 units per second,
			// so after 0.5 s z has grown by 90 and Scrollbar by 0.5; in the backward test && binds
			// tighter than ||, so each input reverses only while Scrollbar is positive.
			if(getInput < -0.8f || mousewheel < 0){
				//Move Cartridge Forward.
				float direction = transform.position.z + 180 * Time.deltaTime;
				Vector3 pos = transform.position;
				pos.z = direction;
				transform.position = pos;
				Scrollbar += 1 * Time.deltaTime;
			}
			
			else if(getInput > 0.8f && Scrollbar > 0 || mousewheel > 0 && Scrollbar > 0){
				//Move Cartridge Backward.
				float direction = transform.position.z - 180 * Time.deltaTime;
				Vector3 pos = transform.position;
				pos.z = direction;
				transform.position = pos;
				Scrollbar -= 1 * Time.deltaTime;
			}
		}
	}
	
	public virtual void SaveCartridgeToStrint () {
		string adventureCode;
	
		//If no code has been set then do a default.
		if(PlayerPrefs.HasKey("Adventure1")){
			// The stored string must hold at least 36 characters or Substring throws; keeping just
			// the first 36 replaces the earlier part digits instead of stacking new ones after
			// them.
			adventureCode = PlayerPrefs.GetString("Adventure1").Substring(0, 36);
		}
		else{
			adventureCode = "000000000000000000000000000000000000";
		}
		
		// Each part appends its decimal digits; with Cartridge 3, Cover 1 and CoverArt 7 the
		// result is the prefix plus 317, 39 characters in all.
		adventureCode = adventureCode + Cartridge;
		adventureCode = adventureCode + Cover;
		adventureCode = adventureCode + CoverArt;
		
		Debug.Log("My Final AdventureGame: " + adventureCode);
		
		PlayerPrefs.SetString("Adventure1", adventureCode);
		
	}

	/// <summary>
	/// Each call touches only its own ten objects, so the order of the three does not matter.
	/// </summary>
	public virtual void BuildCartridge(){
		CartridgePart();
		CoverPart();
		CoverArtPart();
	}
	
	/// <summary>
	/// Every variant is switched off first so the previous choice disappears; a value outside 0 to
	/// 9 leaves all ten hidden, and all ten fields must be assigned.
	/// </summary>
	public virtual void CartridgePart(){
		//Set Default to OFF
		CartridgeObject1.active = false;
		CartridgeObject2.active = false;
		CartridgeObject3.active = false;
		CartridgeObject4.active = false;
		CartridgeObject5.active = false;
		CartridgeObject6.active = false;
		CartridgeObject7.active = false;
		CartridgeObject8.active = false;
		CartridgeObject9.active = false;
		CartridgeObject0.active = false;
				
		//Turn on the Cartridge Variants
		if(Cartridge==1){
			CartridgeObject1.active = true;
		}
		else if(Cartridge==2){
			CartridgeObject2.active = true;
		}
		else if(Cartridge==3){
			CartridgeObject3.active = true;
		}
		else if(Cartridge==4){
			CartridgeObject4.active = true;
		}
		else if(Cartridge==5){
			CartridgeObject5.active = true;
		}
		else if(Cartridge==6){
			CartridgeObject6.active = true;
		}
		else if(Cartridge==7){
			CartridgeObject7.active = true;
		}
		else if(Cartridge==8){
			CartridgeObject8.active = true;
		}
		else if(Cartridge==9){
			CartridgeObject9.active = true;
		}
		else if(Cartridge==0){
			CartridgeObject0.active = true;
		}
	}
	
	/// <summary>
	/// Same pattern as CartridgePart, driven by Cover.
	/// </summary>
	public virtual void CoverPart(){
		//Set Default to OFF
		CoverObject1.active = false;
		CoverObject2.active = false;
		CoverObject3.active = false;
		CoverObject4.active = false;
		CoverObject5.active = false;
		CoverObject6.active = false;
		CoverObject7.active = false;
		CoverObject8.active = false;
		CoverObject9.active = false;
		CoverObject0.active = false;
				
		//Turn on the Cover Variants
		if(Cover==1){
			CoverObject1.active = true;
		}
		else if(Cover==2){
			CoverObject2.active = true;
		}
		else if(Cover==3){
			CoverObject3.active = true;
		}
		else if(Cover==4){
			CoverObject4.active = true;
		}
		else if(Cover==5){
			CoverObject5.active = true;
		}
		else if(Cover==6){
			CoverObject6.active = true;
		}
		else if(Cover==7){
			CoverObject7.active = true;
		}
		else if(Cover==8){
			CoverObject8.active = true;
		}
		else if(Cover==9){
			CoverObject9.active = true;
		}
		else if(Cover==0){
			CoverObject0.active = true;
		}
	}
	
	/// <summary>
	/// Same pattern as CartridgePart, driven by CoverArt.
	/// </summary>
	public virtual void CoverArtPart(){
		//Set Default to OFF
		CoverArtObject1.active = false;
		CoverArtObject2.active = false;
		CoverArtObject3.active = false;
		CoverArtObject4.active = false;
		CoverArtObject5.active = false;
		CoverArtObject6.active = false;
		CoverArtObject7.active = false;
		CoverArtObject8.active = false;
		CoverArtObject9.active = false;
		CoverArtObject0.active = false;
		
		//Turn on the CoverArt Variants
		if(CoverArt==1){
			CoverArtObject1.active = true;
		}	
		else if(CoverArt==2){
			CoverArtObject2.active = true;
		}
		else if(CoverArt==3){
			CoverArtObject3.active = true;
		}
		else if(CoverArt==4){
			CoverArtObject4.active = true;
		}
		else if(CoverArt==5){
			CoverArtObject5.active = true;
		}
		else if(CoverArt==6){
			CoverArtObject6.active = true;
		}
		else if(CoverArt==7){
			CoverArtObject7.active = true;
		}
		else if(CoverArt==8){
			CoverArtObject8.active = true;
		}
		else if(CoverArt==9){
			CoverArtObject9.active = true;
		}
		else if(CoverArt==0){
			CoverArtObject0.active = true;
		}
		
	}
	
	void OnMouseDown(){
		// LastRoom 4 is the scene BackButton loads when it is not sending the player to the title
		// scene.
		if(Clickable == 1){
			//Save Cartridge
			PlayerPrefs.SetString("CurrentAdventure", MyAdventureCode);
		
			//Redirect to Game Room as the last room.
			PlayerPrefs.SetInt("LastRoom", 4);
			Application.LoadLevel(2);
		}
	
	}
}
