using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

namespace rot.command
{
	// A scene has come up (its SceneController says which): the game is in it now, and outside battle the notification
	// popups due in that scene show one after another.
	public class OnFinishChangeSceneCmd : Command
	{
		[Inject]
		public SceneType scene { get; set; }

		public override void Execute()
		{
			Service.Get<GameStaticData>().currentScene = scene;
			if (scene == SceneType.GAME || scene == SceneType.LOGIN || scene == SceneType.DEFAULT)
				return;
			PopupNotifyManager notify = Service.Get<PopupNotifyManager>();
			if (notify != null)
				notify.Check(scene, new EventDelegate(() => { }));
		}
	}
}
