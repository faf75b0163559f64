using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.signal.impl;

// Takes the player to a place of the game from a shortcut (a quest, a "where to get it" button, leaving a battle):
// the main screen, the world map or one of its dungeons, the modes' screens and the shops. The world map is place 1
// and the tower place 218, as the main quests' shortcuts name them; a dungeon's place is DUNGEON_PLACE + its id.
public class GoToTakenPlaceManager
{
	public const int WORLDMAP = 1;
	public const int TOWER = 218;
	public const int MAIN = 900;
	public const int ARENA = 901;
	public const int ARENA_SHOP = 902;
	public const int CRUSADE = 903;
	public const int CRUSADE_SHOP = 904;
	public const int DAILY_BOSS = 905;
	public const int DEFENSE_MODE = 906;
	public const int EQUIPMENT = 907;
	public const int FRIEND = 908;
	public const int GUILD_HOME_TOWN = 909;
	public const int GUILD_MAP = 910;
	public const int OFFLINE_MODE = 911;
	public const int SHOP_DRAW = 912;
	public const int SECRET_SHOP = 913;
	public const int DUNGEON_PLACE = 100000;

	public GoToTakenPlaceManager()
	{
		Service.Set<GoToTakenPlaceManager>(this);
	}

	public static int DungeonPlace(int dungeonId)
	{
		return DUNGEON_PLACE + dungeonId;
	}

	// A dungeon place must name a dungeon of the config; the other places are open (their screens check their own
	// locks).
	public bool CanGoToTakenPlace(int placeId, ref string message)
	{
		if (placeId >= DUNGEON_PLACE && Service.Get<ConfigManager>().GetDungeonConfig().GetDungeon(placeId - DUNGEON_PLACE) == null)
		{
			message = LocalizationText.COMMING_SOON;
			return false;
		}
		return true;
	}

	public void OnClick(int placeId)
	{
		OnClick(placeId, null);
	}

	// Goes there; arrived (when given) is dispatched once the place's screen is asked for.
	public void OnClick(int placeId, Signal arrived)
	{
		SignalManager signals = Service.Get<SignalManager>();
		switch (placeId)
		{
			case MAIN: signals.loadMainSceneSignal.Dispatch(); break;
			case WORLDMAP: signals.loadSceneWordMapSignal.Dispatch(); break;
			case TOWER: signals.showTowerOfDevilUISignal.Dispatch(); break;
			case ARENA: signals.showSecondArenaPopupSignal.Dispatch(); break;
			case ARENA_SHOP: signals.showArenaShopPopupSignal.Dispatch(); break;
			case CRUSADE: signals.loadSceneCrusadeMapSignal.Dispatch(); break;
			case CRUSADE_SHOP: signals.showCrusadeShopPopupSignal.Dispatch(); break;
			case DAILY_BOSS: signals.showDailyBossUiSignal.Dispatch(); break;
			case DEFENSE_MODE: signals.showDefenseModeUiSignal.Dispatch(); break;
			case EQUIPMENT: signals.showEquipmenPopupSignal.Dispatch(-1); break;
			case FRIEND: signals.showFriendPopupSignal.Dispatch(); break;
			case GUILD_HOME_TOWN: signals.goToGuildHomeTownSignal.Dispatch(); break;
			case GUILD_MAP: signals.loadSceneGuildMapSignal.Dispatch(); break;
			case OFFLINE_MODE: signals.showOfflineModePopupSignal.Dispatch(); break;
			case SHOP_DRAW: signals.showDrawShopPopupSignal.Dispatch(); break;
			case SECRET_SHOP: signals.showSecretShopPopupSignal.Dispatch(); break;
			default:
				// a dungeon: it becomes the current dungeon and the world map opens on it
				if (placeId >= DUNGEON_PLACE)
				{
					Service.Get<DungeonData>().CurrentDungeon = Service.Get<ConfigManager>().GetDungeonConfig().GetDungeon(placeId - DUNGEON_PLACE);
				}
				signals.loadSceneWordMapSignal.Dispatch();
				break;
		}
		if (arrived != null)
		{
			arrived.Dispatch();
		}
	}
}
