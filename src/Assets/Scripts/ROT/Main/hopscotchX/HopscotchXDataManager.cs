using System;
using System.Collections.Generic;
using System.Globalization;
using drataTo.Utils.Core;
using LitJson2;
using rot.net;
using rot.tools.gameEvent;
using UnityEngine;

namespace rot.main.hopscotchX
{
	// The hopscotch event: its board (HopscotchXConfig, shipped as Config/HopscotchXConfig), the player's place
	// on it and roll chances (UserData.eventData.hopscotchxData), the scenario keys spent towards new chances,
	// and the event's days (the Hopscotchx event of EventConfig). Observers hear ROLL_CHANCE and RESET_BOARD.
	public class HopscotchXDataManager
	{
		public const string CONFIG_PATH = "Config/HopscotchXConfig";

		private HopscotchXConfig config = new HopscotchXConfig();
		private readonly Dictionary<Observer<HopscotchXDataManager>, HashSet<int>> observers = new Dictionary<Observer<HopscotchXDataManager>, HashSet<int>>();

		public HopscotchXDataManager()
		{
			TextAsset asset = Resources.Load<TextAsset>(CONFIG_PATH);
			if (asset != null && !string.IsNullOrEmpty(asset.text))
			{
				config = JsonMapper.ToObject<HopscotchXConfig>(asset.text);
			}
			config.MapValue();
			Service.Set<HopscotchXDataManager>(this);
		}

		private HopscotchxData GetData()
		{
			global::UserData userData = Service.Get<global::UserData>();
			if (userData.eventData == null)
			{
				userData.eventData = new rot.net.EventData();
			}
			if (userData.eventData.hopscotchxData == null)
			{
				userData.eventData.AddNewHopscotchData();
			}
			return userData.eventData.hopscotchxData;
		}

		private EventInfo GetEventInfo()
		{
			List<EventInfo> events = Service.Get<ConfigManager>().GetEventConfig().GetEventInfoByType(GameEventType.Hopscotchx);
			return events.Count > 0 ? events[0] : null;
		}

		private static bool TryParseTime(string text, out DateTime time)
		{
			return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out time);
		}

		// Open while the event runs.
		public bool IsEnable()
		{
			EventInfo info = GetEventInfo();
			DateTime from, to;
			if (info == null || !TryParseTime(info.from, out from) || !TryParseTime(info.to, out to))
			{
				return false;
			}
			DateTime now = RotTime.GetCurrentTimeWithTimeZone();
			return now >= from && now < to;
		}

		public int DayRemaining()
		{
			EventInfo info = GetEventInfo();
			DateTime to;
			if (info == null || !TryParseTime(info.to, out to))
			{
				return 0;
			}
			double days = (to - RotTime.GetCurrentTimeWithTimeZone()).TotalDays;
			return days > 0 ? (int)Math.Ceiling(days) : 0;
		}

		public List<HopscotchXSpaceData> GetBoardData()
		{
			return config.GetListHopscotchXSpaceDatas();
		}

		// The reward a space of the board gives (null for an empty space).
		public GiftInfo GetRewardWithSpaceId(int spaceId)
		{
			return config.GetRewardWithSpaceId(spaceId);
		}

		public int GetCurrentSpaceId()
		{
			return GetData().currentSpaceId;
		}

		public void SetCurrentSpaceId(int spaceId)
		{
			GetData().currentSpaceId = spaceId;
		}

		public int RemainChances()
		{
			return GetData().rollChances;
		}

		public void SetRemainChances(int chances)
		{
			GetData().rollChances = chances;
			NotifyObservers((int)HopsoctchXNotifyType.ROLL_CHANCE);
		}

		public void AddRemainChances(int chances, ReceiveRollChanceSource source)
		{
			GetData().rollChances += chances;
			NotifyObservers((int)HopsoctchXNotifyType.ROLL_CHANCE);
		}

		public void AddScenarioKeyConsumed(int keys)
		{
			GetData().expendedScenarioKeys += keys;
		}

		// The server reset the board: a new place, chances and reset count.
		public void UpdateNewData(HopscotchxData data)
		{
			if (data == null)
			{
				return;
			}
			global::UserData userData = Service.Get<global::UserData>();
			if (userData.eventData == null)
			{
				userData.eventData = new rot.net.EventData();
			}
			userData.eventData.hopscotchxData = data;
			NotifyObservers((int)HopsoctchXNotifyType.RESET_BOARD);
			NotifyObservers((int)HopsoctchXNotifyType.ROLL_CHANCE);
		}

		public void AddObserver(Observer<HopscotchXDataManager> observer, int type)
		{
			HashSet<int> types;
			if (!observers.TryGetValue(observer, out types))
			{
				types = new HashSet<int>();
				observers.Add(observer, types);
			}
			types.Add(type);
		}

		public void RemoveObserver(Observer<HopscotchXDataManager> observer)
		{
			observers.Remove(observer);
		}

		private void NotifyObservers(int type)
		{
			foreach (KeyValuePair<Observer<HopscotchXDataManager>, HashSet<int>> pair in new List<KeyValuePair<Observer<HopscotchXDataManager>, HashSet<int>>>(observers))
			{
				if (pair.Value.Contains(type))
				{
					pair.Key.UpdateObserver(this, type);
				}
			}
		}
	}
}
