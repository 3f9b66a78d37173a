using UnityEngine;

public class FollowPlayerScript : MonoBehaviour {

	public Vector3 offset;        //the distance of the camera to the player
	private Transform player;     //the position of the player
		
	//---------------------------
	
	void Awake() {
		// Throws in Awake if no object is tagged "Player".
		player = GameObject.FindGameObjectWithTag("Player").transform;                    //the player object is retrieved from the scene
	}
	
	void Update () {
		
		// Keeps a fixed offset; the camera does not rotate with the player.
		transform.position = player.position + offset;       //update the position of the camera at every frame
	}
}
