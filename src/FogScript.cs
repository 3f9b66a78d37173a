/*
 * Swaps this object's material to a bright one loaded from Resources while the player's radar or
 * light is active, and back to the starting material otherwise. Start finds the player and caches
 * both materials; Update checks the player every frame.
 */
using UnityEngine;

public class FogScript : MonoBehaviour {

	PlayerScript playerScript;
	Material actualMaterial;
	Material brightMaterial;
	
	//--------------------------------------------------------------------------------------------------
	//---Start function--------------------------------------------------------------------------------
	//--------------------------------------------------------------------------------------------------
	
	
	void Start () {
		
		GameObject player = GameObject.Find( "Player" );
		// Without an object named Player, playerScript stays null and Update never touches the
		// material.
		if( player != null ) {
		
			playerScript = player.GetComponent<PlayerScript>();
		}
		
		brightMaterial = (Material)Resources.Load("Materials/Explosion", typeof(Material));

		// Cached so the original can be put back when radar and light are both off.
		actualMaterial = GetComponent<Renderer>().material;
	}
	
	//--------------------------------------------------------------------------------------------------
	//---Update function--------------------------------------------------------------------------------
	//--------------------------------------------------------------------------------------------------
	
	void Update () {

		// change fog material if player sets bright radar or light
		if( playerScript != null ) {
		
			if( (playerScript.IsPlayerRadarActive() == true) || (playerScript.IsPlayerLightActive() == true) ) {
				
				// If the bright material failed to load, the current material is simply kept.
				if( brightMaterial != null ) {
					GetComponent<Renderer>().material = brightMaterial;
				}
			} else {
				GetComponent<Renderer>().material = actualMaterial;
			}
		}
	}
	
	//--------------------------------------------------------------------------------------------------
	//--------------------------------------------------------------------------------------------------
	//--------------------------------------------------------------------------------------------------
}
