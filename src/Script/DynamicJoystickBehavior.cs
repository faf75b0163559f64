/*
 * Shows the joystick transform where the attached widget is pressed and hides it on release. On
 * press it lays a plane through the last hit point, facing like the enclosing panel or the camera,
 * and places the joystick where the current touch ray meets that plane.
 */
using UnityEngine;

public class DynamicJoystickBehavior : MonoBehaviour {

	public Transform joystick ;
	
	private Plane mPlane ;
	private Vector3 mLastPos;
	private UIPanel mPanel;
	
	// Use this for initialization
	void Start () {
		NGUITools.SetActive(joystick.gameObject, false);
	}
	
	void FindPanel()
	{
		// The panel is looked up lazily on the first press and cached after that.
		mPanel = (joystick != null) ? UIPanel.Find(joystick, false) : null;		
	}
	
	void OnPress (bool pressed)
	{		
		if (pressed) {			
			NGUITools.SetActive(joystick.gameObject, true);
			if (mPanel == null) FindPanel();			
			Transform t = UICamera.currentCamera.transform;			
			mLastPos = UICamera.lastHit.point;			
			// Vector3.back rotated by the panel rotation gives the plane normal, so the joystick
			// stays on the panel's surface.
			mPlane = new Plane(((mPanel != null) ? mPanel.cachedTransform.rotation : t.rotation) * Vector3.back, mLastPos);			
			Ray ray = UICamera.currentCamera.ScreenPointToRay(UICamera.currentTouch.pos);			
			float dist = 0f;			
			if (mPlane.Raycast(ray, out dist)) {
				Vector3 currentPos = ray.GetPoint(dist);
				joystick.position = currentPos;
			}
		} else {			
			NGUITools.SetActive(joystick.gameObject, false);
		}
	}
}
