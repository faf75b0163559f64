/*
 * Stateless component with an empty constructor and no members.
 */
using Artemis.Interface;
using UnityEngine;

namespace rot.main.components
{
	public class CameraTrackingComponent : IComponent
	{
		public CameraTrackingComponent()
		{
		}
	}
}
