using UnityEngine;

/// <summary>
/// Puts an explosion at a point; it is removed once it has played. One per scene; Instance is
/// the one of the current scene.
/// </summary>
public class SpecialEffectsHelper : MonoBehaviour
{
	public static SpecialEffectsHelper Instance;

	private const float EffectTime = 1f;		// seconds an explosion lasts
	private GameObject explosionPrefab;
	private GameObject explosionBluePrefab;

	void Awake()
	{
		Instance = this;
		explosionPrefab = (GameObject)Resources.Load("Prefabs/Effects/Explosion");
		explosionBluePrefab = (GameObject)Resources.Load("Prefabs/Effects/ExplosionBlue");
	}

	public void Explosion(Vector3 position)
	{
		MakeEffect(explosionPrefab, position);
	}

	public void ExplosionBlue(Vector3 position)
	{
		MakeEffect(explosionBluePrefab, position);
	}

	private void MakeEffect(GameObject prefab, Vector3 position)
	{
		GameObject effect = (GameObject)Instantiate(prefab, position, Quaternion.identity);
		Destroy(effect, EffectTime);
	}
}
