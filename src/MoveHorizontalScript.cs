using UnityEngine;

/// <summary>
/// Crosses the field sideways at speed.x, from the side it was spawned on (the spawner puts it
/// beside the field): from the left (x below 0) to the right, otherwise to the left.
/// </summary>
public class MoveHorizontalScript : MonoBehaviour
{
	public Vector2 speed = new Vector2(1f, 1f);
	public Vector2 direction = new Vector2(0f, -1f);		// set by the spawner; the way is sideways all the same

	private Vector2 sideways;

	void Start()
	{
		sideways = new Vector2(transform.position.x < 0f ? 1f : -1f, 0f);
	}

	void Update()
	{
		MoveScript.Move(transform, speed, sideways);
	}
}
