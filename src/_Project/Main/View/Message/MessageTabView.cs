/*
 * A tab button: clicking it dispatches its configured tab type on clickSignal, and SetActive shows
 * or hides the tab's game object.
 */
using UnityEngine;
using strange.extensions.signal.impl;

namespace rot.main.view
{
	public class MessageTabView : MonoBehaviour
	{
		public MessageTabType tabType;
		public Signal<MessageTabType> clickSignal = new Signal<MessageTabType>();

		public virtual void OnClick()
		{
			clickSignal.Dispatch(tabType);
		}

		public void SetActive(bool value)
		{
			gameObject.SetActive(value);
		}
	}
}
