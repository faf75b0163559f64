/*
 * Turns a click on a hero model into an event carrying its zero-based slot index.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Custom Behaviour/Select Hero Trigger")]
public class SelectHeroTrigger : MonoBehaviour
{
	public delegate void OnClickCallBack (int index);
	public event OnClickCallBack OnClickEvent;
	
	void OnClick()
	{
		// Object names are 1-based numbers: "3" gives index 2.
		int index = int.Parse(gameObject.name) - 1;
		OnClickEvent(index);
	}
}
