/*
 * Creates the on-screen joystick and relays its input. The constructor loads the Joystick prefab
 * through the RotAssetLoader service, instantiates it and registers itself as the JoystickView's
 * callback. Callback forwards every action to systemCallback.
 */
using Artemis.Interface;
using UnityEngine;

using drataTo.Utils.Core;

using rot.main;
using rot.main.view;
using rot.utils;

namespace rot.main.components
{
	public class ControllerMediatorComponent : IComponent,  ICallback
	{
		public ICallback systemCallback { get; set; }

		public ControllerMediatorComponent()
		{
			RotAssetLoader loader = Service.Get<RotAssetLoader>() as RotAssetLoader;
			GameObject obj = GameObject.Instantiate(loader.Load<GameObject>("GUIPrefabs/Joystick")) as GameObject;
			JoystickView view = obj.GetComponentInChildren<JoystickView>() as JoystickView;
			Transform theUICamera = UICamera.FindCameraForLayer(obj.layer).transform;

			view.callback = this;
			view.obj = obj;
		}

		//============================================================================================================== 
		// Callback 
		//============================================================================================================== 
		public void Callback(ActionType action, params object[] cookie)
		{
			// systemCallback has to be assigned before the joystick reports anything, since it is
			// used without a null check.
			systemCallback.Callback(action, cookie);
		}
	}
}
