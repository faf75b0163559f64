using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

namespace rot.main.view
{
	// The scenario world map screen: the resources bar with its back button (to the main screen) over the regions.
	public class WorldMapView : BasePopup
	{
		protected override void Awake()
		{
			base.Awake();
			EventDelegate backAction = new EventDelegate(delegate()
			{
				Service.Get<GameStaticData>().dungeonMode = DungeonMode.NORMAL;
				Service.Get<SignalManager>().loadMainSceneSignal.Dispatch();
			});
			Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(
				new InstantiateUserResourcesPanelParameter(
					gameObject,
					new UpdateType[] { UpdateType.GOLD, UpdateType.GEM },
					LocalizationText.WORLD_MAP,
					backAction,
					UserResourcesLeftCornerType.None
				)
			);
		}

		protected override void onEnable()
		{
			base.onEnable();
			Service.Get<GameStaticData>().DisableHeroModel();
		}

		public void Init()
		{
			Service.Get<SignalManager>().changeScenarioModeSignal.Dispatch(Service.Get<GameStaticData>().dungeonMode);
		}

		public void Show()
		{
			NGUITools.SetActive(gameObject, true);
		}

		public override void Hide()
		{
			NGUITools.SetActive(gameObject, false);
		}
	}
}
