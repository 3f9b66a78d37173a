using UnityEngine;

/// <summary>
/// A shot: the damage it does and the side that fired it. HealthScript and RockScript destroy it
/// on a hit.
/// </summary>
public class ShotScript : MonoBehaviour
{
	public int damage = 1;
	public bool isEnemyShot = false;
}
