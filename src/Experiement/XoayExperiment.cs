/*
 * Moves this object in a circle around center while it bobs up and down. A combined projectile
 * module is fed the transform's position and forward each frame. Start measures the horizontal
 * radius and the height range, turns the object along the tangent and stores its offset from the
 * center. OnEnable uses that offset to put the object back and builds a fresh module whenever it
 * is re-enabled.
 */
using UnityEngine;
using rot.main.pmodule;
public class XoayExperiment: MonoBehaviour{
	IProjectileModule module;
	public Transform center;
	public bool isInit = false;
	public Vector3 centerToProjectile;
	float radius;
	float maxHeight;
	float minHeight;
	public float radianSpeed = 3.14f;
	public bool rotateClockwise = true;
	public float deltaHeight = 1.2f;
	public float progress = 1;
	void Start(){
		// progress splits deltaHeight between rise and fall: deltaHeight 1.2 with progress 1 gives
		// max 0 and min -1.2.
		maxHeight = deltaHeight * (1-progress);
		minHeight = -(deltaHeight * progress);
		radius = Mathf.Sqrt(rot.utils.Tools.SquareDistanceIgnoreHeight(center.position, transform.position));
		transform.forward = -rot.utils.Tools.Perpendicular(new Vector3(transform.position.x - center.position.x, 0, transform.position.z - center.position.z));
		if (!rotateClockwise) transform.forward = -transform.forward;
		centerToProjectile = transform.position - center.position;
		isInit = true;

		// progress 1 gives 0.25 and progress 0 gives -0.25.
		float initTime = progress * 0.5f - 0.25f;
		module = new PFAllModule(new IProjectileModule[]{
			new PFFlyingCircle(radianSpeed * radius, radius, rotateClockwise, center),
			new PFUpDownTrajectory(maxHeight, minHeight, Mathf.PI * 2 / radianSpeed, initTime, true)
		});
	}
	/// <summary>
	/// On the first enable OnEnable runs before Start, so isInit skips this until radius and the
	/// offset exist.
	/// </summary>
	void OnEnable(){
		if (isInit){
			transform.position = center.position + centerToProjectile;
			transform.forward = -rot.utils.Tools.Perpendicular(new Vector3(transform.position.x - center.position.x, 0, transform.position.z - center.position.z));
			if (!rotateClockwise) transform.forward = -transform.forward;
			float initTime = progress * 0.5f - 0.25f;
			module = new PFAllModule(new IProjectileModule[]{
				new PFFlyingCircle(radianSpeed * radius, radius, rotateClockwise, center),
				new PFUpDownTrajectory(maxHeight, minHeight, Mathf.PI * 2 / radianSpeed, initTime, true)
			});
		}
	}
	void Update(){
		Vector3 pos = transform.position;
		Vector3 forward = transform.forward;
		module.Process(Time.deltaTime, ref forward, ref pos);
		transform.position = pos;
		transform.forward = forward;
	}
}
