/*
 * Holds the hero's animation and slash objects; Slash makes the slash object active.
 */
using UnityEngine;

[System.Serializable]
public class HeroScript : MonoBehaviour {

	public GameObject HeroAnimation;
	public GameObject HeroSlash;
	
	//Show the hero's slash
	public virtual void Slash () {
		HeroSlash.active = true;
	}
}
