using UnityEngine;

namespace MaterialMontion
{
	// Scrolls the texture of its renderer's material (water, lava, clouds of a battle map); a renderer that
	// holds one gets a material of its own (BattleEnvironmentView). The engine draws nothing here, so the
	// offset is only kept.
	public class MaterialMotion : MonoBehaviour
	{
		public Vector2 speed;
		public Vector2 offset;

		void Update()
		{
			offset += speed * Time.deltaTime;
			offset.x -= Mathf.Floor(offset.x);
			offset.y -= Mathf.Floor(offset.y);
		}
	}
}
