using UnityEngine;

/// <summary>
/// Player ship controller: reads touch or keyboard input, clamps the ship to the play area,
/// resolves collisions with enemies, rocks and collectables, and counts down the timed power-ups
/// each physics step.
/// </summary>
public class PlayerScript : MonoBehaviour
{
	private static int ANDROID_ACCELERATION = 1;
	private static int ANDROID_TOUCH = 2;
	public GUISkin jalleroSkin;

	public Vector2 speed = new Vector2(2f, 2f);
	private GameObject hundredPointsUI;
	private GameObject fiftyShotsUI;
	private Vector2 movement;
	public int maxShot = 100;
	private int AndroidInputMode;
	private bool touched;
	/// <summary>
	/// Power-up durations in seconds; a collectable resets its timer to this full value even if
	/// that power-up is already running, so collecting twice never stacks time.
	/// </summary>
	public float fShieldTime = 15f;						// how long player has a shield grapped in seconds float
	public float fPlayerLightTime = 15f;					// how long the player's light lasts in seconds float
	public float fPlayerRadarTime = 15f;					// how long the player's radar lasts in seconds float
	public float fPlayerRocksBlowerTime = 15f;					// how long the player's rocks blower lasts in seconds float
	public float fPlayerDoubleFireTime = 15f;					// how long the player's double fire lasts in seconds float
	private bool shieldActive = false;						// is shield graped by player (active)
	private bool playerLightActive = false;						// is player light active ather collecting bonus
	private bool playerRadarActive = false;						// is player radar active ather collecting bonus
	private bool playerRocksBlowerActive = false;				// is player rocks blower active ather collecting bonus
	private bool playerDoubleFireActive = false;				// is player double fire active ather collecting bonus
	private GameObject Shield = null;						// GameObject Shield as a shield model
	private GameObject Player = null;						// GameObject of the player
	private GameObject myLight= null;						// GameObject to be used to acces the player's light
	private GameObject myLightGreen= null;					// GameObject to be used to acces the player's radar light
	private float timeLeftShield;							// time left for the sielded player
	private float timeLeftPlayerLight;						// time left for the player's light
	private float timeLeftPlayerRadar;						// time left for the player's radar
	private float timeLeftPlayerRocksBlower;					// time left for the player's rocks blower
	private float timeLeftPlayerDoubleFire;					// time left for the player's double fire
	private bool  bFinishLevelActive;						// is fade out active after level time ending
	/// <summary>
	/// Must be a component on this same GameObject; FixedUpdate reads LevelTimeLeft from it every
	/// step without a null check.
	/// </summary>
	private StatusBarTopScript statusbar = null;			// Attention statusbar is existing for the player, no other gameObject can use this!!!
	private WeaponScript weapon = null;						// GameObject weapon as script interface to the playerweapon
	private float leftBorder;
	private float rightBorder;
	private float topBorder;
	private float bottomBorder;
	private Vector2 touchCache;
	private CircleCollider2D PlayerShieldCircleCollider;	//activate or deactivate collider for player
	private Light Spotlight;								//the light
	private Light PointlightGreen;							//the light

// - Initialisation --------------------------------------
	void Start ()
	{
		// Screen-space borders of the camera view; they are stored here but the movement clamp in
		// FixedUpdate uses fixed world coordinates instead.
		leftBorder = Camera.main.ViewportToScreenPoint(new Vector3(0f, 0f, 0f)).x;
		rightBorder = Camera.main.ViewportToScreenPoint(new Vector3(1f, 0f, 0f)).x;
		topBorder = Camera.main.ViewportToScreenPoint(new Vector3(0f, 0f, 0f)).y;
		bottomBorder = Camera.main.ViewportToScreenPoint(new Vector3(0f, 1f, 0f)).y;	// Because touch coordinates has a different coordinates system

		// finish level animation
		bFinishLevelActive = false;

		hundredPointsUI = (GameObject)Resources.Load ("Prefabs/UI/ui_100Points");
		fiftyShotsUI = (GameObject)Resources.Load ("Prefabs/UI/ui_50Shots");

		statusbar = GetComponent<StatusBarTopScript>();
		weapon = GetComponent<WeaponScript>();
		// The weapon's shot limit is pushed here, so changing maxShot after Start has no effect on
		// the weapon.
		weapon.SetMaxShot(maxShot);
		PlayerShieldCircleCollider = GetComponent ("CircleCollider2D") as CircleCollider2D;
		// FindWithTag returns null when no object carries the tag, and the next lines would then
		// throw; the scene must contain both tagged lights.
		myLight = GameObject.FindWithTag("Spotlight");									// get the player's light
		myLightGreen = GameObject.FindWithTag("PointlightGreen");						// get the player's light
		Spotlight = (Light) myLight.GetComponent(typeof (Light));
		PointlightGreen = (Light) myLightGreen.GetComponent(typeof (Light));
		shieldActive = false;
		// GameObject.Find only sees active objects, so the Shield must start active in the scene;
		// it is hidden right after being found.
		Shield = GameObject.Find("Shield");												// get the shield object of the player in the scene
		Shield.SetActive(false);
		playerLightActive = false;														// set the player's light to false at start
		playerRadarActive = false;														// set the player's radar to false at start
		playerRocksBlowerActive = false;												// set the player's rocks blower to false at start
		playerDoubleFireActive = false;													// set the player's double fire to false at start
		Player = GameObject.Find ("Player");											// get the player object
		// The inspector value of speed is always overwritten by the saved progress speed, the same
		// on both axes.
		speed = new Vector2 (GameManager.Instance.Progress.Speed, GameManager.Instance.Progress.Speed);		// get the player speed for acceleration from game manager
	}

	public bool IsShieldActive()
	{
		return shieldActive;
	}

	public bool IsPlayerLightActive()
	{
		return playerLightActive;
	}

	public bool IsPlayerRadarActive()
	{
		return playerRadarActive;
	}

	public bool IsPlayerRocksBlowerActive()
	{
		return playerRocksBlowerActive;
	}

	public bool IsPlayerDoubleFireActive()
	{
		return playerDoubleFireActive;
	}

	public float GetTimeLeftShield()
	{
		return timeLeftShield;
	}

	public float GetTimeLeftPlayerLight()
	{
		return timeLeftPlayerLight;
	}

	public float GetTimeLeftPlayerRadar()
	{
		return timeLeftPlayerRadar;
	}

	public float GetTimeLeftPlayerDoubleFire()
	{
		return timeLeftPlayerDoubleFire;
	}

	public float GetTimeLeftPlayerRocksBlower()
	{
		return timeLeftPlayerRocksBlower;
	}

	// Update is called once per frame
	void Update ()
	{
	}

	/// <summary>
	/// Several tag checks can run for one contact; damage is applied once at the end so a single
	/// collision never hurts the player twice.
	/// </summary>
	void OnCollisionEnter2D(Collision2D collision)				// Player collision handling
	{
		bool bPlayerDamage = false;
		int nDamage = 0;

		EnemyScript enemy = collision.gameObject.GetComponent<EnemyScript>();     
		if (enemy != null)
		{
			nDamage = enemy.damage;
			// hit by enemy, damage = enemy damage
			HealthScript enemyHealth = enemy.GetComponent<HealthScript>();
			if (enemyHealth != null)
			{
				// The enemy is given damage equal to its own hp, so any enemy touching the player
				// dies whether or not the shield is on.
				enemyHealth.Damage(enemyHealth.hp, false);
			}
			if (!shieldActive)
			{
				bPlayerDamage = true;
			}
		}

	    // A rock hit costs a fixed 5 hp; with the shield on, the rock is destroyed instead and the
	    // player takes nothing.
	    if (collision.gameObject.tag == "Rock")					// hit by an obstacle ?
	    {
			if (shieldActive)
			{
				Destroy(collision.gameObject);
			}
			else
			{
				nDamage = 5;
				bPlayerDamage = true;
			}
	    }

		if (collision.gameObject.tag == "PlayerRocketPresent")				// hit by a rocket weapon collectable present
		{
			SoundEffectsHelper.Instance.MakeButtonPushSound ();
			weapon.DecreaseShots(GameConsts.PresentShots);
			if (fiftyShotsUI != null)
			{
				Vector3 pos = collision.transform.position;
				// The popup spawns 0.1 units above the collectable; the points popup uses 0.5.
				pos.y = pos.y + 0.1f; 
				Instantiate(fiftyShotsUI, pos, Quaternion.identity);
			}
			Destroy(collision.gameObject);
			bPlayerDamage = false;
		}

		if (collision.gameObject.tag == "PlayerShieldPresent")				// hit by a shield collectable present
		{
			SoundEffectsHelper.Instance.MakeButtonPushSound ();
		    timeLeftShield = fShieldTime;						// time left i sec for the sielded player
			shieldActive = true;
			Destroy(collision.gameObject);
			// This collider is switched off again when the shield timer runs out.
			PlayerShieldCircleCollider.enabled = true;			// Activate the players collider (no rock collision for some time)
		}

		if (collision.gameObject.tag == "PlayerLightPresent")				// hit by a light collectable present
		{
			SoundEffectsHelper.Instance.MakeButtonPushSound ();
			timeLeftPlayerLight = fPlayerLightTime;						// time left i sec for the player's light
			playerLightActive = true;
			Destroy(collision.gameObject);
			Spotlight.enabled = true;						//turn the light on
		}

		if (collision.gameObject.tag == "PlayerRadarPresent")				// hit by a radar collectable present
		{
			SoundEffectsHelper.Instance.MakeButtonPushSound ();
			timeLeftPlayerRadar = fPlayerRadarTime;						// time left i sec for the player's radar
			playerRadarActive = true;
			Destroy(collision.gameObject);
			PointlightGreen.enabled = true;						//turn the light on
		}

		if (collision.gameObject.tag == "PlayerRocksBlowerPresent")				// hit by a rocks blower collectable present
		{
			SoundEffectsHelper.Instance.MakeButtonPushSound ();
			timeLeftPlayerRocksBlower = fPlayerRocksBlowerTime;						// time left i sec for the player's rocks blower
			playerRocksBlowerActive = true;
			Destroy(collision.gameObject);
		}

		if (collision.gameObject.tag == "PlayerDoubleFirePresent")				// hit by a double fire collectable present
		{
			SoundEffectsHelper.Instance.MakeButtonPushSound ();
			timeLeftPlayerDoubleFire = fPlayerDoubleFireTime;						// time left i sec for the player's double fire
			playerDoubleFireActive = true;
			Destroy(collision.gameObject);
		}

		if (collision.gameObject.tag == "PlayerPointPresent")				// hit by a point boost collectable present
		{
			SoundEffectsHelper.Instance.MakeButtonPushSound ();
			HealthScript hscript = GetComponent<HealthScript>();
			if (hscript != null)
			{
				hscript.IncreasePlayerScore(100);
			}
			if (hundredPointsUI != null)
			{
				Vector3 pos = collision.transform.position;
				pos.y = pos.y + 0.5f; 
				Instantiate(hundredPointsUI, pos, Quaternion.identity);
			}
			Destroy(collision.gameObject);
			bPlayerDamage = false;
		}

		if (bPlayerDamage)
		{
			HealthScript playerHealth = GetComponent<HealthScript>();
			if (playerHealth != null)
			{
				playerHealth.Damage(nDamage, false);
			}
		}
	}


// - fixed update (physics) of the player ---------------------------------------
	void FixedUpdate ()	
	{
		// The input mode is forced to touch on every step, so ANDROID_ACCELERATION is never chosen
		// here.
		touched = false;
		AndroidInputMode = ANDROID_TOUCH;
		float inputX = 0.0f;
		float inputY = 0.0f;
		bool fire = false;

		if (Application.platform == RuntimePlatform.Android && AndroidInputMode == ANDROID_TOUCH)
		{
			// Touch in Android Mode with Touch
			if (Input.touchCount == 1)
			{
				if (Input.GetTouch(0).phase == TouchPhase.Moved)
				{
					movement = new Vector2(
						Input.GetTouch(0).deltaPosition.x * speed.x,
						Input.GetTouch(0).deltaPosition.y * speed.y);
				}
			}
			// With two fingers, the second finger's movement wins whenever both are moving,
			// because it is assigned last.
			if (Input.touchCount == 2)
			{
				if (Input.GetTouch(0).phase == TouchPhase.Moved)				// Finger is moving !
				{
					movement = new Vector2(
						Input.GetTouch(0).deltaPosition.x * speed.x,
						Input.GetTouch(0).deltaPosition.y * speed.y);
				}
				if (Input.GetTouch(1).phase == TouchPhase.Moved)				// Finger is moving !
				{
					movement = new Vector2(
						Input.GetTouch(1).deltaPosition.x * speed.x,
						Input.GetTouch(1).deltaPosition.y * speed.y);
				}				
			}
		} // Android and Touch

		if (Application.platform == RuntimePlatform.WindowsPlayer ||
		    Application.platform == RuntimePlatform.WindowsWebPlayer || 
		    Application.platform == RuntimePlatform.WindowsEditor)
		{
			// direct keyboard input for movement
			inputX = Input.GetAxis("Horizontal");
			inputY = Input.GetAxis("Vertical");
			movement = new Vector2(speed.x * inputX, speed.y * inputY);
			fire = Input.GetButtonDown("Fire1");
			fire |= Input.GetButtonDown("Fire2");
		}
		if (fire)
		{
			weapon.Attack(false, weapon.GetMaxShot());
		}
		// bFinishLevelActive makes sure FinishLevelScript is added to the parent only once, even
		// though the level time stays at or below zero on later steps.
		if (statusbar.LevelTimeLeft <= 0f && !bFinishLevelActive)
		{
			// finish level animation
			bFinishLevelActive = true;
			FinishLevelScript finishLevelScript = transform.parent.gameObject.AddComponent<FinishLevelScript>();
			if (finishLevelScript != null)
			{
				finishLevelScript.jalleroSkin = jalleroSkin;
			}
		}

		// Shield 
		Shield.SetActive(shieldActive);
		if (shieldActive)
		{
			timeLeftShield = timeLeftShield - Time.deltaTime;
		}
		// The check is strictly below zero: with 15 s and 0.02 s steps, the timer expires on the
		// step that takes it under 0, not at exactly 0.
		if (timeLeftShield < 0f)
		{
			PlayerShieldCircleCollider.enabled = false;			// Deactivate the players collider
			shieldActive = false;
		}

		// Spotlight
		Spotlight.enabled = playerLightActive;
		if (playerLightActive)
		{
			timeLeftPlayerLight = timeLeftPlayerLight - Time.deltaTime;
			// PlayerLight player view enhancement
		}
		if (timeLeftPlayerLight < 0f)
		{
			Spotlight.enabled = false;					// Deactivate the projector light
			playerLightActive = false;
		}

		// Pointlight Radar
		PointlightGreen.enabled = playerRadarActive;
		if (playerRadarActive)
		{
			timeLeftPlayerRadar = timeLeftPlayerRadar - Time.deltaTime;
			// Radar player view enhancement
		}
		if (timeLeftPlayerRadar < 0f)
		{
			PointlightGreen.enabled = false;					// Deactivate the radar light
			playerRadarActive = false;
		}

		// Rocks blower
		if (playerRocksBlowerActive)
		{
			timeLeftPlayerRocksBlower = timeLeftPlayerRocksBlower - Time.deltaTime;
		}
		if (timeLeftPlayerRocksBlower < 0f)
		{
			playerRocksBlowerActive = false;
		}

		// double firing
		if (playerDoubleFireActive)
		{
			timeLeftPlayerDoubleFire = timeLeftPlayerDoubleFire - Time.deltaTime;
		}
		if (timeLeftPlayerDoubleFire < 0f)
		{
			playerDoubleFireActive = false;
		}

		// Velocity-based movement with a hard clamp; Windows keeps the ship within x ±2.5 and
		// other platforms within x ±2.6, while y is limited to ±5 on both.
		if (Application.platform == RuntimePlatform.WindowsPlayer ||
		    Application.platform == RuntimePlatform.WindowsWebPlayer || 
		    Application.platform == RuntimePlatform.WindowsEditor)
		{
			// set the players speed if moving
			GetComponent<Rigidbody2D>().velocity = movement;
			// get position and for x and y axsis
			if (GetComponent<Rigidbody2D>().position.y > 5f)
				GetComponent<Rigidbody2D>().position = new Vector2(GetComponent<Rigidbody2D>().position.x, 5f);
			if (GetComponent<Rigidbody2D>().position.y < -5f)
				GetComponent<Rigidbody2D>().position = new Vector2(GetComponent<Rigidbody2D>().position.x, -5f);
			if (GetComponent<Rigidbody2D>().position.x > 2.5f)
				GetComponent<Rigidbody2D>().position = new Vector2(2.5f, GetComponent<Rigidbody2D>().position.y);
			if (GetComponent<Rigidbody2D>().position.x < -2.5f)
				GetComponent<Rigidbody2D>().position = new Vector2(-2.5f, GetComponent<Rigidbody2D>().position.y);
		}
		else
		{
			// set the players speed if moving
			GetComponent<Rigidbody2D>().velocity = movement;
	           //get the coordinates of the x and y axis
			if (GetComponent<Rigidbody2D>().position.y > 5f)
				GetComponent<Rigidbody2D>().position = new Vector2(GetComponent<Rigidbody2D>().position.x, 5f);
			if (GetComponent<Rigidbody2D>().position.y < -5f)
				GetComponent<Rigidbody2D>().position = new Vector2(GetComponent<Rigidbody2D>().position.x, -5f);
			if (GetComponent<Rigidbody2D>().position.x > 2.6f)
				GetComponent<Rigidbody2D>().position = new Vector2(2.6f, GetComponent<Rigidbody2D>().position.y);
			if (GetComponent<Rigidbody2D>().position.x < -2.6f)
				GetComponent<Rigidbody2D>().position = new Vector2(-2.6f, GetComponent<Rigidbody2D>().position.y);

			// On non-Windows platforms the movement is cleared after being applied, so a touch
			// delta moves the ship for a single physics step only; keyboard movement is recomputed
			// every step instead.
			movement = new Vector2(0f, 0f);
			touched = false;
		}
	}


	/// <summary>
	/// Destroying the player adds GameOverScript to its parent; this also runs when the scene
	/// unloads, and it needs a parent transform.
	/// </summary>
	void OnDestroy()																// we trigger game over here
	{
		GameOverScript gameOverScript = transform.parent.gameObject.AddComponent<GameOverScript>();
		if (gameOverScript != null)
		{
			gameOverScript.jalleroSkin = jalleroSkin;
		}
	}
	
	
//- Touch handling for Editor and IOS, Android ------------------
	void CheckTouch(Vector3 pos, string phase)
	{
		Vector3 wp = Camera.main.ScreenToWorldPoint(pos);
		Vector2 touchPos = new Vector2(wp.x, wp.y);
		Collider2D hit = Physics2D.OverlapPoint(touchPos);

		// hit is dereferenced before its null test, so a touch that lands on no collider throws
		// here.
		if(hit.gameObject.name == "Player" && hit && phase == "began")
		{
			touched = true;
		}

		if(hit.gameObject.name == "Player" && hit && phase == "ended")
		{
			touched = false;
		}
	}


	bool CheckTouchPlayer(Vector3 pos)
	{
		Vector3 wp = Camera.main.ScreenToWorldPoint(pos);
		Vector2 touchPos = new Vector2(wp.x, wp.y);
		Collider2D hit = Physics2D.OverlapPoint(touchPos);

		bool ret = false;
		if(hit.gameObject.name == "Player" && hit)
		{
			ret = true;					// only if Player is touched
		}
		return ret;
	}
}
