using UnityEngine;

namespace rot.main.view
{
	// The battle interface keeps the screen's size the way any UI panel does.
	public class InterfaceAutoScale : AutoScaleWithScreen
	{
	}
}
