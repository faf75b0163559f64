using UnityEngine;
public class AttackComboData : MonoBehaviour
{
	// If you possess an advanced rig, you can modify this, if not, leave it as is
	[HideInInspector()]
	public int WeaponJointIndex = 0;//0 == default
	
	[SerializeField()]
	public AnimationData Attack1Data;
	[SerializeField()]
	public AnimationData Attack2Data;
	[SerializeField()]
	public AnimationData Attack3Data;
	// If your take 3 seconds to play a 2 second animation, set this to 60/3 = 20; 
	public int FPS = 30;
	// This is the projectile speed, work out an average for your animations
	public float ProjectileSpeed = 9;

	/// <summary>
	/// Replaces all three attack entries with fresh AnimationData instances, discarding any values
	/// set in the Inspector.
	/// </summary>
	public void SetDefaultValues()
	{
		Attack1Data = new AnimationData();
		Attack2Data = new AnimationData();
		Attack3Data = new AnimationData();
	}
}
