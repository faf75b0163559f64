/*
 * Tracks per-fighter statistics for a PvP battle. Init maps a key built from hero id, side and
 * slot to an entity id and seeds four per-entity counters. The Add and Update methods take the
 * entity id, while the Get methods take hero id, slot and side and resolve the entity through that
 * key. A fighter must be registered with Init before any of its counters are used, or the
 * dictionary lookups throw.
 */
using System.Collections.Generic;
using rot.utils;

namespace rot.main.datamanager
{
	public class PvpDamageManager
	{
		/// <summary>
		/// Dictionary.Add throws if the same hero, side and slot, or the same entity id, is
		/// registered twice.
		/// </summary>
		public void Init(int heroId, int slot, int entityId, bool isAlly)
		{
			this.heroes.Add(this.GetKeyValue(heroId, slot, isAlly), entityId);
			this.damages.Add(entityId, 0f);
			this.bonusEffs.Add(entityId, 0);
			this.skills.Add(entityId, 0);
			this.hpPercent.Add(entityId, 0f);
		}

		/// <summary>
		/// Only negative amounts are summed; a zero or positive dmg leaves the total unchanged.
		/// </summary>
		public void AddDamage(int id, float dmg)
		{
			if (dmg < 0f)
			{
				Dictionary<int, float> dictionary;
				int key;
				(dictionary = this.damages)[key = id] = dictionary[key] + dmg;
			}
		}

		public float GetDamage(int heroId, int slot, bool isAlly)
		{
			return this.damages[this.heroes[this.GetKeyValue(heroId, slot, isAlly)]];
		}

		/// <summary>
		/// Returns the total with the largest absolute value and keeps its sign, or 0 when nothing
		/// is tracked. For example, -30, -120 and -50 give -120.
		/// </summary>
		public float GetMaxDamage()
		{
			float num = 0f;
			using (Dictionary<int, float>.Enumerator enumerator = this.damages.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
                    System.Collections.Generic.KeyValuePair<int, float> keyValuePair = enumerator.Current;
                    if (Tools.Abs(num) < Tools.Abs(keyValuePair.Value))
					{
						num = keyValuePair.Value;
					}
				}
			}
			return num;
		}

		public void AddCC(int id)
		{
			Dictionary<int, int> dictionary;
			int key;
			(dictionary = this.bonusEffs)[key = id] = dictionary[key] + 1;
		}

		public int GetCC(int heroId, int slot, bool isAlly)
		{
			return this.bonusEffs[this.heroes[this.GetKeyValue(heroId, slot, isAlly)]];
		}

		public void AddSkill(int id)
		{
			Dictionary<int, int> dictionary;
			int key;
			(dictionary = this.skills)[key = id] = dictionary[key] + 1;
		}

		public int GetSkill(int heroId, int slot, bool isAlly)
		{
			return this.skills[this.heroes[this.GetKeyValue(heroId, slot, isAlly)]];
		}

		public void UpdateHpPercent(int id, float eHp)
		{
			this.hpPercent[id] = eHp;
		}

		public float GetHpPercent(int heroId, int slot, bool isAlly)
		{
			return this.hpPercent[this.heroes[this.GetKeyValue(heroId, slot, isAlly)]];
		}

		public void SaveDuration(float duration)
		{
			this.battleDuration = duration;
		}

		public void SaveInitDuration(float duration)
		{
			this.initDuration = duration;
		}

		/// <summary>
		/// Example: initDuration 90 and battleDuration 35 give 55.
		/// </summary>
		public float GetDuration()
		{
			return this.initDuration - this.battleDuration;
		}

		/// <summary>
		/// Side is encoded as 0 for an ally and 1 otherwise: hero 12 in slot 3 gives 12_0_3 as an
		/// ally and 12_1_3 as an enemy.
		/// </summary>
		private string GetKeyValue(int heroId, int slot, bool isAlly)
		{
            return heroId + "_" + ((!isAlly) ? 1 : 0) + "_" + slot;
		}

		private float battleDuration;

		private float initDuration;

		private Dictionary<string, int> heroes = new Dictionary<string, int>();

		private Dictionary<int, float> damages = new Dictionary<int, float>();

		private Dictionary<int, int> bonusEffs = new Dictionary<int, int>();

		private Dictionary<int, int> skills = new Dictionary<int, int>();

		private Dictionary<int, float> hpPercent = new Dictionary<int, float>();
	}
}
