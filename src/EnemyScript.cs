/*
 * Handles an enemy touching the player. When a collider tagged "Player" enters its trigger, it
 * takes one HP, plays the hero's slash, refreshes the HUD, plays the sound and effect, then
 * destroys the enemy.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyScript : MonoBehaviour
{
	public GameObject GameManagerObject;

	public GameObject SlashEffect;

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player")
		{
			GameManagerScript gameManagerScript = (GameManagerScript)GameManagerObject.GetComponent(typeof(GameManagerScript));
			gameManagerScript.HP -= 1;
			HeroScript heroScript = (HeroScript)col.gameObject.GetComponent(typeof(HeroScript));
			heroScript.Slash();
			// HP is checked after the decrement, and only an exact 0 hides the hero's animation.
			if (gameManagerScript.HP == 0)
			{
				heroScript.HeroAnimation.active = false;
			}
			gameManagerScript.HudControl();
			gameManagerScript.SlashSound.Play();
			SlashEffect.active = true;
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
