using System;
using System.Collections.Generic;
using System.Globalization;
using rot.main.defense;
using rot.tools.gameEvent;

// Utils: teams (their power, which purposes are scenario and PvE teams) and the time windows of events.
public static partial class Utils
{
	private static readonly List<Purpose> pveTeams = new List<Purpose>
	{
		Purpose.SCENARIO_1, Purpose.SCENARIO_2, Purpose.SCENARIO_3,
		Purpose.DAILY_BOSS_GUARDIAN, Purpose.DAILY_BOSS_MARKSMAN, Purpose.DAILY_BOSS_BEAUTY,
		Purpose.DEFENSE_MODE, Purpose.GUILD_BOSS
	};

	// A team's power: the sum of its members' powers, each with all it gets in the team.
	public static int GetTeamPower(AbstractTeamDataManager team)
	{
		int power = 0;
		List<HeroData> members = team != null ? team.GetListMemberData() : null;
		for (int i = 0; members != null && i < members.Count; i++)
		{
			if (members[i] != null)
			{
				power += GetPower(team.GetMemberFullAbilities(i), members[i].GetAbilitiesWithEnchant(), members[i].GetHeroRoleType());
			}
		}
		return power;
	}

	public static bool IsScenarioTeam(Purpose purpose)
	{
		return purpose == Purpose.SCENARIO_1 || purpose == Purpose.SCENARIO_2 || purpose == Purpose.SCENARIO_3;
	}

	// The teams that fight monsters (they keep their leader).
	public static List<Purpose> ListTeamPve()
	{
		return pveTeams;
	}

	// Every difficulty of the defense mode plays with the one defense team.
	public static Purpose GetDefenseModePurpose(DefenseModeDifficulty difficulty)
	{
		return Purpose.DEFENSE_MODE;
	}

	private static readonly string[] eventTimeFormats = { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy/MM/dd HH:mm:ss", "dd/MM/yyyy HH:mm:ss" };

	// An event's bound as the config writes it ("2016-05-01 00:00:00", in the game's time zone).
	public static bool GetEventTime(string text, out DateTime time)
	{
		if (!string.IsNullOrEmpty(text) && DateTime.TryParseExact(text.Trim(), eventTimeFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
		{
			return true;
		}
		return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out time);
	}

	public static EventInfo GetCurrentEventByType(GameEventType type)
	{
		return GameEventTool.GetEventInfo(type);
	}

	public static bool CheckEventAvailable(string type)
	{
		GameEventType eventType;
		return Enum.TryParse(type, out eventType) && GetCurrentEventByType(eventType) != null;
	}

	public static double GetEventRemainingTotalDays(EventInfo eventInfo)
	{
		DateTime end;
		if (eventInfo == null || !GetEventTime(eventInfo.to, out end))
		{
			return 0;
		}
		return Math.Max(0, (end - RotTime.GetCurrentTimeWithTimeZone()).TotalDays);
	}

	// "3 days" left of the event, or the hours and minutes of its last day.
	public static string GetEventRemainingDaysString(EventInfo eventInfo)
	{
		double days = GetEventRemainingTotalDays(eventInfo);
		if (days >= 1)
		{
			return (int)days + " " + LocalizationText.DAY;
		}
		return TimeToString((long)(days * 24 * 3600));
	}
}
