using UnityEngine;

// How a boss's HP bar is split (an asset set on ScriptableObjectController): a boss with more max HP than
// hpThreshold[i] shows i + 2 stacked bars.
public class HPDisplayConfig : ScriptableObject
{
	public float[] hpThreshold = { 20000f, 50000f, 100000f };
}
