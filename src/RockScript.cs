using UnityEngine;

public class RockScript : MonoBehaviour
{
	private PlayerScript playerScript;	// holds player state
	private GameObject Player;			// to set the players shotes to rock breaking cannonballs

//- Initialisation ------------------------------------------
	void Start ()
	{
		Player = GameObject.Find("Player");
		if (Player != null)
		{
			playerScript = Player.GetComponent<PlayerScript>();		// to get playershield and player speed manipulation
		}
	}


// - update ---------------------------------------
	void Update ()
	{
	}


// - collision rock with anything -----------------
	void OnTriggerEnter2D(Collider2D otherCollider)													// if rock is collided, anything
	{																								// if player cannonball : kill rock
		// check if rock object is inside the camera view
		if (GetComponent<Renderer>().IsVisibleFrom(Camera.main))
		{
			// get shot, might be null
			ShotScript shot = otherCollider.gameObject.GetComponent<ShotScript>();					// is it a shot?
			if (shot != null)																		// shot's enemy flag in comparison to collider
			{
				// explosion
				if (SpecialEffectsHelper.Instance != null)
				{
					SpecialEffectsHelper.Instance.ExplosionBlue(transform.position);
				}
					// sound
				if (SoundEffectsHelper.Instance != null)
				{
					SoundEffectsHelper.Instance.MakeExplosionSound();
				}
 
				// destroy shot
				// is player shot, always destroy shot and rock
				if (!shot.isEnemyShot && playerScript != null && playerScript.IsPlayerRocksBlowerActive())
				{
					Destroy(gameObject);
				}

				Destroy(shot.gameObject);
			}

			// collision with rocks one demages the other with thw bigger weight
			if (otherCollider.gameObject.tag == "Rock")
			{
				// explosion
				SpecialEffectsHelper.Instance.Explosion(transform.position);
				// sound
				SoundEffectsHelper.Instance.MakeExplosionSound();

				// The heavier rock survives; with equal mass this rock is destroyed, and since the
				// other rock runs the same rule the pair may both be destroyed.
				if (GetComponent<Rigidbody2D>().mass > otherCollider.gameObject.GetComponent<Rigidbody2D>().mass)
				{
					Destroy(otherCollider.gameObject);
				}
				else
				{
					Destroy(gameObject);
				}
			}
		}
	}	

	void OnCollisionEnter2D(Collision2D collision)		// rock weapon handling, if you whant a war against the rocks
	{
		// get shot, might be null
		ShotScript shot = collision.gameObject.GetComponent<ShotScript>();					// is it a shot?
		if (shot != null)																		// shot's enemy flag in comparison to collider
		{
			// explosion
			if (SpecialEffectsHelper.Instance != null)
			{
				SpecialEffectsHelper.Instance.ExplosionBlue(transform.position);
			}
			// sound
			if (SoundEffectsHelper.Instance != null)
			{
				SoundEffectsHelper.Instance.MakeExplosionSound();
			}
			
			// destroy shot
			
			if (!shot.isEnemyShot && playerScript != null && playerScript.IsPlayerRocksBlowerActive())
			{
				// explosion
				SpecialEffectsHelper.Instance.Explosion(transform.position);
				Destroy(gameObject);
			}
			Destroy(shot.gameObject);
		}
		
		// collision with rocks one demages the other with thw bigger weight
		if (collision.gameObject.tag == "Rock")
		{
			// explosion
			if (SpecialEffectsHelper.Instance != null)
			{
				SpecialEffectsHelper.Instance.Explosion(transform.position);
			}
			// sound
			if (SoundEffectsHelper.Instance != null)
			{
				SoundEffectsHelper.Instance.MakeExplosionSound();
			}
			
			if (GetComponent<Rigidbody2D>().mass > collision.gameObject.GetComponent<Rigidbody2D>().mass)
			{
				Destroy(collision.gameObject);
			}
			else
			{
				Destroy(gameObject);
			}
		}
	}
}
