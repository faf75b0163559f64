using UnityEngine;

// How long the notifications stay on screen, in seconds (an asset set on ScriptableObjectController).
public class NotificationDevTool : ScriptableObject
{
	public float itemShowTime = 3f;
	public float tooltipShowTime = 3f;
}
