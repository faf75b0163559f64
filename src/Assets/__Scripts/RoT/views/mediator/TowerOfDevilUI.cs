using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

namespace rot.main.view.ToDTower
{
	// The towers of devils: a tab for each tower, the floor chosen (with its monsters, reward, friends who stand on it
	// and, on the last floor, the final boss), buttons to move a floor up or down, to enter the floor (its briefing)
	// and to see the tower's devil pieces. It opens on the floor last played, else on the highest floor open.
	public class TowerOfDevilUI : BasePopup
	{
		public GameObject btn_enter;
		public GameObject btn_devil;
		public GameObject btn_up;
		public GameObject btn_down;
		public UILabel lb_floor;
		public UITexture bg;

		private int curTower = 1;
		private int curFloor = 1;

		protected override void Awake()
		{
			base.Awake();
			UIEventListener.Get(btn_enter).onClick += Enter;
			UIEventListener.Get(btn_devil).onClick += ShowDevilPieces;
			UIEventListener.Get(btn_up).onClick += FloorUp;
			UIEventListener.Get(btn_down).onClick += FloorDown;
			EventDelegate onBack = new EventDelegate(() => {
				BackPopup(null);
			});
			Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(new InstantiateUserResourcesPanelParameter(gameObject,
				new UpdateType[] { UpdateType.TOWER_KEY, UpdateType.GOLD, UpdateType.GEM },
				LocalizationText.TOWER_OF_DEVILS, onBack, UserResourcesLeftCornerType.None));
			RotTextureTools.OnGetTextureSuccess callback = delegate(Texture texture) {
				bg.mainTexture = texture;
			};
			Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_BATTLEMENU, callback);
		}

		// A screen made outside any context registers, with its panels, at its Start: its first draw waits for that.
		protected override void Start()
		{
			bool registered = registeredWithContext;
			base.Start();
			if (!registered)
			{
				Init();
			}
		}

		public void Show()
		{
			NGUITools.SetActive(gameObject, true);
			if (registeredWithContext)
			{
				Init();
			}
		}

		public void Reshow()
		{
			NGUITools.SetActive(gameObject, true);
			Service.Get<SignalManager>().changeToDFloorSignal.Dispatch(curFloor);
		}

		private void Init()
		{
			ShowTowerBriefingPoupParameter last = Service.Get<GameStaticData>().showTowerBriefingPoupParameter;
			int tower = last != null ? last.towerId : 1;
			Service.Get<SignalManager>().changeToDTowerSignal.Dispatch(tower);
			if (last != null && IsFloorUnlocked(last.towerId, last.floorId))
			{
				Service.Get<SignalManager>().changeToDFloorSignal.Dispatch(last.floorId);
			}
		}

		// A tower chosen: its highest open floor shows.
		public void ChangeTower(int towerId)
		{
			curTower = towerId;
			Service.Get<SignalManager>().changeToDFloorSignal.Dispatch(GetHighestFloorUnlock(towerId));
		}

		public void ChangeFloor(int floor)
		{
			curFloor = floor;
			lb_floor.text = LocalizationText.TOWER + " " + curTower + " - " + floor;
			NGUITools.SetActive(btn_up, floor < Service.Get<TowerOfDevilsManager>().GetFloorCount(curTower));
			NGUITools.SetActive(btn_down, floor > 1);
		}

		public void QuickMoveToFloor(int[] towerAndFloor)
		{
			Service.Get<SignalManager>().changeToDTowerSignal.Dispatch(towerAndFloor[0]);
			Service.Get<SignalManager>().changeToDFloorSignal.Dispatch(towerAndFloor[1]);
		}

		public static bool IsFloorUnlocked(int towerId, int floor)
		{
			if (floor <= 1)
			{
				return IsTowerUnlocked(towerId);
			}
			return Service.Get<WorldMapData>().IsScenarioUnlocked(towerId * TowerOfDevilsManager.MAP_ID_STEP + floor)
				|| Service.Get<TowerOfDevilsManager>().HasClaimFirstConquestReward(towerId, floor - 1);
		}

		// The first tower is open; each next one opens once the tower below has lost its final boss.
		public static bool IsTowerUnlocked(int towerId)
		{
			if (towerId <= 1)
			{
				return true;
			}
			TowerOfDevilsManager manager = Service.Get<TowerOfDevilsManager>();
			return manager.HasClaimFirstConquestReward(towerId - 1, manager.GetFloorCount(towerId - 1));
		}

		public static int GetHighestFloorUnlock(int towerId)
		{
			int count = Service.Get<TowerOfDevilsManager>().GetFloorCount(towerId);
			int highest = 1;
			for (int floor = 2; floor <= count && IsFloorUnlocked(towerId, floor); floor++)
			{
				highest = floor;
			}
			return highest;
		}

		private void FloorUp(GameObject o)
		{
			if (curFloor < Service.Get<TowerOfDevilsManager>().GetFloorCount(curTower))
			{
				Service.Get<SignalManager>().changeToDFloorSignal.Dispatch(curFloor + 1);
			}
		}

		private void FloorDown(GameObject o)
		{
			if (curFloor > 1)
			{
				Service.Get<SignalManager>().changeToDFloorSignal.Dispatch(curFloor - 1);
			}
		}

		private void Enter(GameObject o)
		{
			if (!IsFloorUnlocked(curTower, curFloor))
			{
				Service.Get<SignalManager>().showWarningPopupSignal.Dispatch(LocalizationText.ENTER_TOWER);
				return;
			}
			Service.Get<GameStaticData>().showTowerBriefingPoupParameter = new ShowTowerBriefingPoupParameter(curTower, curFloor);
			Service.Get<SignalManager>().showTowerBriefingPopupSignal.Dispatch();
		}

		private void ShowDevilPieces(GameObject o)
		{
			Service.Get<SignalManager>().showDevilPiecePopupSignal.Dispatch(curTower);
		}
	}
}
