using UnityEngine;

/// <summary>
/// Moves the object by speed along direction every frame and turns it by rotationspeed degrees a
/// second. Move is shared with the other move scripts.
/// </summary>
public class MoveScript : MonoBehaviour
{
	public Vector2 speed = new Vector2(1f, 1f);
	public Vector2 direction = new Vector2(0f, -1f);
	public float rotationspeed = 0f;

	void Update()
	{
		Move(transform, speed, direction);
		transform.Rotate(0f, 0f, rotationspeed * Time.deltaTime);
	}

	// one frame's step: each axis moves by its speed times its direction
	public static void Move(Transform t, Vector2 speed, Vector2 direction)
	{
		t.position = t.position + new Vector3(speed.x * direction.x, speed.y * direction.y, 0f) * Time.deltaTime;
	}
}
