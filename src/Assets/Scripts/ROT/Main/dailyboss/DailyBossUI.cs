using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

namespace rot.main.dailyboss
{
	// The daily boss screen: the three challenges (DailyBossModeView), their difficulties, the boss, the rewards and
	// today's chances; Enter checks the chosen challenge and opens its briefing.
	public class DailyBossUI : BasePopup
	{
		public GameObject btn_enter;
		public UILabel lb_modeName;
		public UITexture bg;

		private DailyBossMode curMode;

		protected override void Awake()
		{
			base.Awake();
			UIEventListener.Get(btn_enter).onClick += Enter;
			EventDelegate onBack = new EventDelegate(() => {
				BackPopup(null);
			});
			InstantiateUserResourcesPanelParameter param = new InstantiateUserResourcesPanelParameter(gameObject,
				new UpdateType[] { UpdateType.GOLD, UpdateType.GEM },
				LocalizationText.DAILY_CHALLENGE, onBack, UserResourcesLeftCornerType.None);
			Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(param);
			RotTextureTools.OnGetTextureSuccess callback = delegate(Texture texture) {
				bg.mainTexture = texture;
			};
			Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_BATTLEMENU, callback);
		}

		public void Init()
		{
			Service.Get<SignalManager>().changeDailyBossModeSignal.Dispatch(Service.Get<DailyBossDataManager>().DailyBossModeSelected);
		}

		public void Show()
		{
			NGUITools.SetActive(gameObject, true);
			Init();
		}

		public void ChangeMode(DailyBossMode mode)
		{
			curMode = mode;
			lb_modeName.text = GetModeName(mode);
		}

		public static string GetModeName(DailyBossMode mode)
		{
			switch (mode)
			{
				case DailyBossMode.GUARDIAN:
					return LocalizationText.DAILYBOSS_MODE_0_NAME;
				case DailyBossMode.MARKSMAN:
					return LocalizationText.DAILYBOSS_MODE_1_NAME;
				default:
					return LocalizationText.DAILYBOSS_MODE_2_NAME;
			}
		}

		public static Purpose GetPurpose(DailyBossMode mode)
		{
			return (Purpose)((int)Purpose.DAILY_BOSS_GUARDIAN + (int)mode);
		}

		private void Enter(GameObject o)
		{
			Service.Get<SignalManager>().validateEnterDailyBossSignal.Dispatch();
		}
	}
}
