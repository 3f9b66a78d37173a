/*
 * Destroys every object whose collider touches this one, by trigger or collision.
 */
using UnityEngine;

public class RemoverScript : MonoBehaviour
{
	void OnTriggerEnter2D(Collider2D col)
	{
		Destroy(col.gameObject);
	}	
	
	void OnCollisionEnter2D(Collision2D collision)
	{
		Destroy(collision.gameObject);
	}
}
