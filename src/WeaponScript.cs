using UnityEngine;

public class WeaponScript : MonoBehaviour {
	
	public Transform shotPrefab;

	private PlayerScript playerScript;
	
	private GameObject        Player;

	/// <summary>
	/// Counts only shots this weapon fired; other code must call DecreaseShots when a shot leaves,
	/// or the weapon stops firing once maxShot is reached.
	/// </summary>
	private int               countShot;             // counter shots - if count < maxShot, CanAttack return true, if equals false.
	private int               maxShot;               // max shot parameter - given on Max by powerup or on perk level

	private float             shootCooldown;         // Cooldown setting
	public float shootingRate = 0.3f;                // Time between 2 shots.  
        
	// Use this for initialization
	void Start () 
	{
		shootCooldown = 0f;
		countShot = 0;
		maxShot = 1;

		Player = GameObject.Find("Player");
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Cooldown can end slightly below zero; CanAttack treats any value at or below zero as
		// ready.
		if (shootCooldown > 0) 
		{
			shootCooldown -= Time.deltaTime;
		}	
	}
	// Set Max Shot variable on given value PmaxShot - default 1
	public void SetMaxShot(int PmaxShot)
	{
		maxShot = PmaxShot;
	}
	//get Max SHot variable
	public int GetMaxShot()
	{
		return maxShot;
	}
	//decrease count shot - that enables making a new shot
	public void DecreaseShots(int PShot)
	{
		// Clamped at zero so extra decrements cannot build up spare shots.
		countShot = countShot - PShot;
		if (countShot<0)
		{
			countShot = 0;
		}
	}
	//Get count of ACTUAL shots on screen
	public int GetActualShots()
	{
		return countShot;
	}
	//Create shot prefab on weapon position if it can attack, two shots when player double fire is active. Add count of shots. set isEnemyShot atribute for shot script.
	public void Attack(bool isEnemy, int localmaxShot)
	{
		// The limit passed by the caller replaces the stored one on every attack.
		SetMaxShot (localmaxShot);

		if (CanAttack)
		{
			// set fire cooldown
			shootCooldown = shootingRate;
			// create new shot
			Transform shotTransform = null;
			Transform shotTransform2 = null;
			
			if (isEnemy) {
				shotTransform = Instantiate(shotPrefab) as Transform;
			} else {
				shotTransform = Instantiate(shotPrefab) as Transform;
				
				if(Player != null)
				{
					playerScript = Player.GetComponent<PlayerScript>();
					
					if (playerScript != null) {
						// A double fire spawns two shots but raises countShot by only one below.
						if (playerScript.IsPlayerDoubleFireActive())
							shotTransform2 = Instantiate(shotPrefab) as Transform;
					}
				}
			}
			
			// sets the objects starting position
			if(shotTransform != null)
			{
				shotTransform.position = transform.position;
				
				if(shotTransform2 != null)
				{
					shotTransform.position = transform.position;   
					shotTransform2.position = transform.position;
					
					// The pair sits 0.25 units left and right of the weapon, with z forced to 0.
					shotTransform.position = new Vector3(transform.position.x - 0.25f, transform.position.y, 0);
					shotTransform2.position = new Vector3(transform.position.x + 0.25f, transform.position.y, 0);
					
					
					ShotScript shotScript1 = shotTransform.gameObject.GetComponent<ShotScript>();
					ShotScript shotScript2 = shotTransform2.gameObject.GetComponent<ShotScript>();
					
					if(shotScript1!=null)
						shotScript1.isEnemyShot = false;
					
					if(shotScript2!=null)
						shotScript2.isEnemyShot = false;
					
					MoveScript moveScript1 =  shotTransform.gameObject.GetComponent<MoveScript>();
					
					if(moveScript1 != null)
					{
						moveScript1.direction = this.transform.up;
					}

					MoveScript moveScript2 =  shotTransform2.gameObject.GetComponent<MoveScript>();
					
					if(moveScript2 != null)
					{
						moveScript2.direction = this.transform.up;
					}
					
					
				}
				else
				{
					ShotScript shotScript =  shotTransform.gameObject.GetComponent<ShotScript>();
					
					if(shotScript != null)
					{
						shotScript.isEnemyShot = isEnemy;
					}
					
					MoveScript moveScript =  shotTransform.gameObject.GetComponent<MoveScript>();
					
					if(moveScript != null)
					{
						moveScript.direction = this.transform.up;
					}
				}
			}		
			countShot++;
		}
	}		

	// Return true if can attack - max count on screen not exceeded and CD on zero
	public bool CanAttack
	{
		get
		{
			if (countShot >= maxShot)
			{
				return false;
			}
			return shootCooldown <= 0f;
		}
	}
}
