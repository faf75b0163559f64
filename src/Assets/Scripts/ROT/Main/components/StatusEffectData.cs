using UnityEngine;

namespace rot.main.components
{
	// Set on a status effect's prefab: the layer of the body it sits on (ground, body, head).
	public class StatusEffectData : MonoBehaviour
	{
		public StatusEffectLayer Layer;
	}
}
