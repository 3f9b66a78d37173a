using UnityEngine;

public class EnemyScript : MonoBehaviour
{
	private bool hasSpawn;
	private MoveScript moveScript;
	private MoveCurveScript moveCurveScript;
	private MoveCamouflageScript moveCamouflageScript;
	private MoveHorizontalScript moveHorizontalScript;
	
	private WeaponScript[] weapons;	
	public int maxShot = 3;
	public int damage = 2;
	public int pointValue = 5;
	public int healthplus = 1;
	
	
	private int ShotCount;
	
	private bool bExpose;
	public bool GOExpose
	{
		get 
		{
			return bExpose;
		}
		 set
		{
			bExpose = value;
		}	
	}
	
	void Awake()
	{
		//get weapons
		weapons = GetComponentsInChildren<WeaponScript>();
		
		//get scrtipt for the moving of the object. 
		moveScript = GetComponent<MoveScript>();
		moveCurveScript = GetComponent<MoveCurveScript>();
		moveCamouflageScript = GetComponent<MoveCamouflageScript>();
		moveHorizontalScript = GetComponent<MoveHorizontalScript>();
	}
	
	void Start () 
	{
		// The collider and weapons stay off until the enemy is first seen, so it can neither be
		// hit nor fire off screen. Movement runs from the start.
		hasSpawn = false;
		bExpose = true;
	    //turn off collide
		GetComponent<Collider2D>().enabled = false;
		if(moveScript != null)
		{
			moveScript.enabled = true;
		}
		
		if(moveCurveScript != null)
		{
			moveCurveScript.enabled = true;
		}
		
		if(moveCamouflageScript != null)
		{
			moveCamouflageScript.enabled= true;
		}
		if(moveHorizontalScript != null)
		{
			moveHorizontalScript.enabled = true;
		}
		foreach (WeaponScript weapon in weapons)
		{
			weapon.enabled = false;	
		}
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// This is checked every frame until the renderer is reported visible from the main camera.
		// After that hasSpawn stays true.
		if(!hasSpawn)
		{
			//check if visible on screen
			if(GetComponent<Renderer>().IsVisibleFrom(Camera.main))
			{
				Spawn();
			}
		}
		else
		{
			// Setting GOExpose to false stops all firing without disabling the weapons.
			if(bExpose)
			{	
				//let weapons fire on each object that is inside the screem
				foreach (WeaponScript weapon in weapons)
				{
				    if(weapon != null)
				    {
						// Attack is called only when the weapon reports CanAttack, and it is given
						// this enemy's maxShot.
						if(weapon.enabled && weapon.CanAttack)
						{
							weapon.Attack(true,maxShot);
						}	
				    }
				}
			}
		}
	}
	
	//used for collision that has an impact on the enemy. 
	void OnCollisionEnter2D(Collision2D collision)
	{
		string collider = collision.gameObject.tag;

		// Collisions hurt only while the enemy is on screen and exposed. "Rock" must match
		// exactly, but Present and Enemy may appear anywhere in the tag. Each match deals 10, so a
		// tag containing both deals 20.
		if(GetComponent<Renderer>().IsVisibleFrom(Camera.main)&&bExpose)
		{//check collison with rock
			if(collider == "Rock")
			{
				HealthScript healthScript = GetComponent<HealthScript>();
				//set the health points.
				if(healthScript != null)
				{
					healthScript.Damage(10,false);
				}
			}
			if(collider.IndexOf("Present")!=-1)
			{
				HealthScript healthScript = GetComponent<HealthScript>();
				//set the health points.
				if(healthScript != null)
				{
					healthScript.Damage(10,false);
				}
			}
			//collision with other enemy object. 
			if(collider.IndexOf("Enemy")!=-1)
			{
				HealthScript healthScript = GetComponent<HealthScript>();
				//set the health points.
				if(healthScript != null)
				{
					healthScript.Damage(10,false);
				}
			}
		}
	}
	
	void Spawn()
	{
		hasSpawn = true;
		
		//turn on collide and move
		GetComponent<Collider2D>().enabled = true;
		
		if(moveScript != null)
		{
			moveScript.enabled = true;
		}
		
		if(moveCurveScript != null)
		{
			moveCurveScript.enabled = true;
		}
		
		if(moveCamouflageScript != null)
		{
			moveCamouflageScript.enabled = true;
		}
		
		
		foreach (WeaponScript weapon in weapons)
		{
			
			weapon.enabled = true;	
			
		}
		
	}
}
