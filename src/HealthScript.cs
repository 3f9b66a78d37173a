using UnityEngine;

/// <summary>
/// Health of the ship or an enemy (isEnemy tells which side it is on). On the ship it also keeps
/// the player's score. The maximum is the hp at Start; the spawner sets an enemy's hp before.
/// </summary>
public class HealthScript : MonoBehaviour
{
	public int hp = 1;
	public bool isEnemy = true;

	private int maxHp;
	private long lPlayerScore = 0;
	private bool bDestroyed = false;

	void Start()
	{
		maxHp = hp;
	}

	// a shot of the other side takes its damage off and is used up
	void OnTriggerEnter2D(Collider2D otherCollider)
	{
		ShotScript shot = otherCollider.gameObject.GetComponent<ShotScript>();
		if (shot != null && shot.isEnemyShot != isEnemy)
		{
			Damage(shot.damage, !shot.isEnemyShot);
			Destroy(shot.gameObject);
		}
	}

	// takes n off; at 0 the object explodes, once, and an enemy killed by the ship's shot rewards the ship
	public void Damage(int n, bool bByPlayerShot)
	{
		hp -= n;
		if (hp <= 0 && !bDestroyed)
		{
			bDestroyed = true;
			SpecialEffectsHelper.Instance.Explosion(transform.position);
			SoundEffectsHelper.Instance.MakeExplosionSound();

			EnemyScript enemy = GetComponent<EnemyScript>();
			GameObject player = GameObject.Find("Player");
			if (bByPlayerShot && enemy != null && player != null)
			{
				player.GetComponent<HealthScript>().Reward(enemy.pointValue, enemy.healthplus, transform.position);
			}
			Destroy(gameObject);
		}
	}

	// the ship's gain for a kill: points and health (up to its maximum), with their popups at the enemy's place
	void Reward(int nPoints, int nHealthPlus, Vector3 pos)
	{
		GameConsts.ssoUIResources popups = new GameConsts.ssoUIResources();

		IncreasePlayerScore(nPoints);
		hp = Mathf.Min(hp + nHealthPlus, maxHp);

		Popup(nPoints == 10 ? popups.tenPointsUI : nPoints == 15 ? popups.fifteenPointsUI : nPoints == 20 ? popups.twentyPointsUI : null, pos);
		Popup(nHealthPlus == 1 ? popups.oneLiveUI : nHealthPlus == 2 ? popups.twoLivesUI : null, pos);
	}

	void Popup(GameObject popupPrefab, Vector3 pos)
	{
		if (popupPrefab != null)
		{
			Instantiate(popupPrefab, pos, Quaternion.identity);
		}
	}

	public int GetHealth()
	{
		return hp;
	}

	public int GetMaxHealth()
	{
		return maxHp;
	}

	public void IncreasePlayerScore(int n)
	{
		lPlayerScore += n;
	}

	public long GetPlayerScore()
	{
		return lPlayerScore;
	}
}
