using UnityEngine;

/// <summary>
/// Flies the cubic Bezier curve through startP0..startP3 (set by the spawner from
/// GameConsts.Curves) at about speed.x units a second, then goes on along direction like
/// MoveScript.
/// </summary>
public class MoveCurveScript : MonoBehaviour
{
	public Vector2 startP0;
	public Vector2 startP1;
	public Vector2 startP2;
	public Vector2 startP3;
	public Vector2 speed = new Vector2(1f, 1f);
	public Vector2 direction = new Vector2(0f, -1f);

	private float fCurvePos = 0f;		// curve parameter, 0 at startP0 and 1 at startP3
	private float fCurveLength;

	void Start()
	{
		// the length of the control polygon, a little more than the curve's own
		fCurveLength = Vector2.Distance(startP0, startP1) + Vector2.Distance(startP1, startP2) + Vector2.Distance(startP2, startP3);
	}

	void Update()
	{
		if (fCurvePos < 1f)
		{
			fCurvePos = Mathf.Min(1f, fCurvePos + speed.x * Time.deltaTime / fCurveLength);
			float u = 1f - fCurvePos;
			Vector2 p = u * u * u * startP0 + 3f * u * u * fCurvePos * startP1 + 3f * u * fCurvePos * fCurvePos * startP2 + fCurvePos * fCurvePos * fCurvePos * startP3;
			transform.position = new Vector3(p.x, p.y, transform.position.z);
		}
		else
		{
			MoveScript.Move(transform, speed, direction);
		}
	}
}
