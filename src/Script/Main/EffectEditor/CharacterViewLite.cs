/*
 * Artemis component pairing a character GameObject with its cached transform, which
 * MovementSystemLite moves.
 */
using UnityEngine;
using Artemis;
using Artemis.Interface;

namespace rot.effectEditor
{
	public class CharacterViewLite : IComponent
	{
		public GameObject character;
		public Transform trans;
	
		public CharacterViewLite(GameObject go)
		{
			character = go;
			trans = go.transform;
		}
	}
}
