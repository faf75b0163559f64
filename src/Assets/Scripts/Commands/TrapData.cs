using UnityEngine;

// A trap that the tower drops on the field: its effect prefab, where it lands, how far it reaches and the damage it deals.
public class TrapData
{
	public string trapDataPrefabName;
	public Vector3 absolutePosCenter;
	public float radius;
	public float damageValue;

	public TrapData(string trapDataPrefabName, Vector3 absolutePosCenter, float radius, float damageValue)
	{
		this.trapDataPrefabName = trapDataPrefabName;
		this.absolutePosCenter = absolutePosCenter;
		this.radius = radius;
		this.damageValue = damageValue;
	}
}
