using UnityEngine;

// The circle one death-soul projectile runs around: its centre and radius, the angle it has reached (degrees) and
// its turning sense (1 anticlockwise, -1 clockwise); curPos is the point it heads for next.
public class DeathSoulCircle
{
	public Vector3 center;
	public float radius;
	public float curAngle;
	public int clockwide;
	public Vector3 curPos;

	// distance and angle: where the centre was placed from the caster (kept by the caller).
	public DeathSoulCircle(Vector3 center, float distance, float angle, float radius, float curAngle, int clockwide)
	{
		this.center = center;
		this.radius = radius;
		this.curAngle = curAngle;
		this.clockwide = clockwide;
		curPos = new Vector3(center.x + radius * Mathf.Cos(curAngle * Mathf.Deg2Rad), 0f, center.z + radius * Mathf.Sin(curAngle * Mathf.Deg2Rad));
	}
}
