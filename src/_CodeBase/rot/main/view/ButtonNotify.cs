using UnityEngine;

namespace rot.main.view
{
	// The red mark on a button (chest banner, guild requests, hopscotch …): shown while IsNotify says there is
	// something to see; checked when the button shows and then every checkInterval seconds.
	public abstract class ButtonNotify : MonoBehaviour
	{
		public GameObject notify;
		public float checkInterval = 1f;

		private float nextCheck;

		protected abstract bool IsNotify();

		protected virtual void OnEnable()
		{
			Check();
		}

		protected virtual void Update()
		{
			if (Time.time >= nextCheck)
			{
				Check();
			}
		}

		public void Check()
		{
			nextCheck = Time.time + checkInterval;
			GameObject mark = notify != null ? notify : gameObject;
			bool show = IsNotify();
			if (mark == gameObject)
			{
				UIWidget widget = GetComponent<UIWidget>();
				if (widget != null)
				{
					widget.enabled = show;
				}
			}
			else
			{
				NGUITools.SetActive(mark, show);
			}
		}
	}
}
