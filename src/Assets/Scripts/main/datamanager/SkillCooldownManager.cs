using System.Collections.Generic;

namespace rot.main.datamanager
{
	// Cooldowns (seconds left) of each team's skills, keyed by entity group ("a", "e"), one entry per team slot,
	// and a delay per group before any of its skills may be used (the start of a PvP battle).
	// SkillCooldownSystem counts them down.
	public class SkillCooldownManager
	{
		private readonly Dictionary<string, List<float>> cooldowns = new Dictionary<string, List<float>>();
		private readonly Dictionary<string, float> delayCooldowns = new Dictionary<string, float>();

		public void AddCooldown(string group, float cooldown)
		{
			List<float> list;
			if (!cooldowns.TryGetValue(group, out list))
			{
				list = new List<float>();
				cooldowns[group] = list;
			}
			list.Add(cooldown);
		}

		public void AddDelayCooldown(string group, float delay)
		{
			float cur;
			delayCooldowns.TryGetValue(group, out cur);
			delayCooldowns[group] = cur + delay;
		}

		public float GetCooldown(string group, int index)
		{
			List<float> list;
			if (group == null || !cooldowns.TryGetValue(group, out list) || index < 0 || index >= list.Count)
			{
				return 0f;
			}
			return list[index];
		}

		public void SetCooldown(string group, int index, float cooldown)
		{
			List<float> list;
			if (!cooldowns.TryGetValue(group, out list))
			{
				list = new List<float>();
				cooldowns[group] = list;
			}
			while (list.Count <= index)
			{
				list.Add(0f);
			}
			list[index] = cooldown < 0f ? 0f : cooldown;
		}

		public float GetDelayCd(string group)
		{
			float delay;
			return group != null && delayCooldowns.TryGetValue(group, out delay) ? delay : 0f;
		}

		public void SetDelayCd(string group, float delay)
		{
			delayCooldowns[group] = delay;
		}

		// a copy, so that SkillCooldownSystem can set values while it walks them
		public List<KeyValuePair<string, List<float>>> GetAllCooldowns()
		{
			return new List<KeyValuePair<string, List<float>>>(cooldowns);
		}
	}
}
