/*
 * Base for the platform login buttons. Awake wires clicks to OnChoose, and Start shows or hides
 * the button by IsEnable and repositions the parent UITable. The base OnChoose sets the
 * prepare-data flag and hides the platform popup.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

namespace rot.main.login
{
	public abstract class LoginButton : MonoBehaviour
	{
		protected abstract bool IsEnable();

		protected virtual void Awake() {
			UIEventListener.Get (gameObject).onClick += OnChoose;
		}

		protected virtual void Start() {
			UITable table = NGUITools.FindInParents<UITable>(gameObject);
			NGUITools.SetActiveSelf (gameObject, IsEnable ());
			// Repositioning after the toggle closes the gap left by a hidden button; this step
			// expects a UITable among the ancestors.
			table.Reposition ();
		}

		protected virtual void OnChoose (GameObject o)
		{
			Service.Get<GameStaticData> ().isCheckPrepareDataLogin = true;
			Service.Get<SignalManager> ().hideChoosePlatformPopupSignal.Dispatch ();
		}
	}
}
