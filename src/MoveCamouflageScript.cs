using UnityEngine;

/// <summary>
/// Moves like MoveScript and hides and shows the enemy in turn: while hidden it is not drawn and
/// EnemyScript.GOExpose is off, so it does not fire.
/// </summary>
public class MoveCamouflageScript : MonoBehaviour
{
	public Vector2 speed = new Vector2(1f, 1f);
	public Vector2 direction = new Vector2(0f, -1f);

	private const float CamouflageTime = 3f;		// seconds shown, then as long hidden, and so on
	private float fTimeLeft;
	private EnemyScript enemy;

	void Start()
	{
		enemy = GetComponent<EnemyScript>();
		fTimeLeft = CamouflageTime;
	}

	void Update()
	{
		MoveScript.Move(transform, speed, direction);

		fTimeLeft -= Time.deltaTime;
		if (fTimeLeft <= 0f)
		{
			fTimeLeft = CamouflageTime;
			enemy.GOExpose = !enemy.GOExpose;
			GetComponent<Renderer>().enabled = enemy.GOExpose;
		}
	}
}
