/*
 * Clicking steps one part number of the linked CartridgeScript up or down, wrapping within 0 to 9,
 * then calls BuildCartridge so the shown variants match.
 */
using UnityEngine;

[System.Serializable]
public class CartridgeMakerButtons : MonoBehaviour {

	public GameObject Cartridge;
	
	/// <summary>
	/// In each button field, 2 steps up and 1 steps down; only the first nonzero field in the chain
	/// below takes effect.
	/// </summary>
	public int CartridgeButton = 0;
	public int CoverButton = 0;
	public int CoverArtButton = 0;
	
	// Update is called once per frame.
	public virtual void Update () {
	
	}
	
	void OnMouseDown () {
		
		CartridgeScript cartridge = (CartridgeScript) Cartridge.GetComponent(typeof(CartridgeScript));
		
		if(CartridgeButton == 2){
			cartridge.Cartridge +=1;
			if(cartridge.Cartridge > 9){
				cartridge.Cartridge = 0;
			}
		}
		else if(CartridgeButton == 1){
			cartridge.Cartridge -= 1;
			if(cartridge.Cartridge < 0){
				cartridge.Cartridge = 9;
			}
		}
		else if(CoverButton == 2){
			cartridge.Cover +=1;
			if(cartridge.Cover > 9){
				cartridge.Cover = 0;
			}
		}
		else if(CoverButton == 1){
			cartridge.Cover -= 1;
			if(cartridge.Cover < 0){
				cartridge.Cover = 9;
			}
		}
		else if(CoverArtButton == 2){
			cartridge.CoverArt +=1;
			if(cartridge.CoverArt > 9){
				cartridge.CoverArt = 0;
			}
		}
		else if(CoverArtButton == 1){
			cartridge.CoverArt -= 1;
			if(cartridge.CoverArt < 0){
				cartridge.CoverArt = 9;
			}
		}

		
		// This runs even when no field is set, which just redraws the current parts.
		cartridge.BuildCartridge();
	}
}
