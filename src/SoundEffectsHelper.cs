using UnityEngine;

/// <summary>
/// Plays the game's sounds, only while the sound setting (GameManager.Instance.Progress.Sound) is
/// on. One per scene; Instance is the one of the current scene.
/// </summary>
public class SoundEffectsHelper : MonoBehaviour
{
	public static SoundEffectsHelper Instance;

	private AudioClip buttonPushSound;
	private AudioClip explosionSound;
	private AudioClip gameAmbienteSound;

	void Awake()
	{
		Instance = this;
		buttonPushSound = Resources.Load<AudioClip>("Sounds/ButtonPush");
		explosionSound = Resources.Load<AudioClip>("Sounds/Explosion");
		gameAmbienteSound = Resources.Load<AudioClip>("Sounds/GameAmbiente");
	}

	public void MakeButtonPushSound()
	{
		MakeSound(buttonPushSound);
	}

	public void MakeExplosionSound()
	{
		MakeSound(explosionSound);
	}

	public void MakeGameAmbiente()
	{
		MakeSound(gameAmbienteSound);
	}

	private void MakeSound(AudioClip clip)
	{
		if (GameManager.Instance.Progress.Sound)
		{
			AudioSource.PlayClipAtPoint(clip, transform.position);
		}
	}
}
