/*
 * Animates a sprite each frame: fades its alpha from 1 by 0.01 per frame, shrinks its scale, and
 * moves it down for "FadeDown" or up for any other AnimationType, destroying the object once fully
 * transparent. Start caches the starting position and scale, which Update then changes and writes
 * back to the transform.
 */
using UnityEngine;

public class UIAnimation : MonoBehaviour {

	public string AnimationType;

	private float AlphaValue;

	private SpriteRenderer TextSpriteRenderer;

	private Vector3 scorePos;
	private Vector3 scoreScale;

	// Use this for initialization
	void Start () 
	{
		TextSpriteRenderer = GetComponent<SpriteRenderer>();
		AlphaValue = 1.0f;

		scorePos = transform.position;
		scoreScale = transform.localScale;
	}
	
	// Update is called once per frame
	void Update () 
	{

		switch(AnimationType)
		{
		case "FadeDown":

			TextSpriteRenderer.color = new Color{r=1, g=1 ,b =1, a=AlphaValue};
			AlphaValue = AlphaValue - 0.01f;

			scorePos.y = scorePos.y - 0.025f;

			// Shrinking stops near zero; from scale 1 that takes 200 frames, so the roughly
			// 100-frame fade ends first.
			if(scoreScale.x > 0)
				scoreScale.x = scoreScale.x - 0.005f;
			if(scoreScale.y > 0)
				scoreScale.y = scoreScale.y - 0.005f;
			
			transform.position = scorePos;
			transform.localScale = scoreScale;
			
			//Fade out and when transparent just delete gameobject
			if(AlphaValue <= 0)
				Destroy(this.gameObject);

			break;
			
		case "FadeUp":
		default:
	
			TextSpriteRenderer.color = new Color{r=1, g=1 ,b =1, a=AlphaValue};
			AlphaValue = AlphaValue - 0.01f;
			
			scorePos.y = scorePos.y + 0.025f;

			if(scoreScale.x > 0)
				scoreScale.x = scoreScale.x - 0.005f;
			if(scoreScale.y > 0)
				scoreScale.y = scoreScale.y - 0.005f;

			transform.position = scorePos;
			transform.localScale = scoreScale;

			//Fade out and when transparent just delete gameobject
			if(AlphaValue <= 0)
				Destroy(this.gameObject);
			break;
		}
	}
}
