/*
 * Builds the editor tool's view and relays between it and a system. The constructor creates an
 * EditorRoot object at the origin, adds and initialises an EditorToolView, then registers itself
 * as the view's mediator. Callback forwards actions to SystemCallback, and the accessors read wave
 * and rotation values straight from the view.
 */
using UnityEngine;

using rot.main.view;
using rot.utils;

namespace rot.main.components
{
	public class EditorToolMediatorComponent : ICallback
	{
		public EditorToolView view;

		public ICallback SystemCallback { get; set; }

		public EditorToolMediatorComponent()
		{
			GameObject root = new GameObject();
			root.name = "EditorRoot";
			root.transform.position = Vector3.zero;
			view = root.AddComponent<EditorToolView>();
			view.Initialization();
			view.MediatorCallback = this;
		}

		//==============================================================================================================
		// CALLBACK
		//==============================================================================================================
		public void Callback(ActionType action, params object[] cookie)
		{
			// SystemCallback must be set before the view calls back, since it is used without a
			// null check.
			SystemCallback.Callback(action, cookie);
		}

		//==============================================================================================================
		// EDITABLE VALUES ACCESSORS
		//==============================================================================================================
		public void DisplayItemInList(ActionType action)
		{
			view.DisplayItemByAction(action);
		}
		
		public int GetTriggerWave()
		{
			return view.GetTriggerWave();
		}

		public int GetRotation()
		{
			return view.GetRotation();
		}
	}
}
