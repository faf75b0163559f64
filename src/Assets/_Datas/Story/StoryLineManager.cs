/*
 * Builds one story object per configured step, registers itself with Service, and tracks which
 * step ids are complete. Dungeon and tower lookups match a story by feature and dungeon id, but
 * only while base + dungeon id is not yet complete. The Dispatch methods run the found story's
 * Start, End or Special, and the Has methods report whether such a story is still pending.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;

namespace rot.main.story
{
	public class StoryLineManager
	{
		/// <summary>
		/// The single-id SaveComplete overload appends to this list, and the array overload
		/// replaces it wholesale.
		/// </summary>
		private List<int> storyCompleted = new List<int>();

		private List<AbsStoryData> storySteps = new List<AbsStoryData>();

		/// <summary>
		/// Bases of the step id ranges: dungeon and tower steps add the dungeon id (tower 3 is
		/// 200003), and the other features use the base alone.
		/// </summary>
		public static readonly int STEP_DUNGEON = 100000;
		public static readonly int STEP_EQUIPHERO = 300000;
		public static readonly int STEP_ENHANCEHERO = 400000;
		public static readonly int STEP_EQUIPITEM = 500000;
		public static readonly int STEP_ENHANCEITEM = 600000;
		public static readonly int STEP_TOWER = 200000;

		public StoryLineManager()
		{
			Service.Set(this);
			Init();
		}

		private void Init()
		{
			GameStoryConfig config = ScriptableObjectData.gameStoryConfig;

			List<StoryStepConfig> data = config.GetListStoryStepConfigs();
			for (int i = 0; i < data.Count; ++i)
			{
				StoryStepConfig item = data[i];
				// A feature with no case here gets no story object and can never be dispatched.
				switch (item.feature)
				{
					case StoryWithFeature.EQUIP_HERO:
						AddStoryStep(new EquipHeroStoryData(item));
						break;
					case StoryWithFeature.EQUIP_ITEM:
						AddStoryStep(new EquipItemStoryData(item));
						break;
					case StoryWithFeature.ENHANCE_HERO:
						AddStoryStep(new EnhanceHeroStoryData(item));
						break;
					case StoryWithFeature.ENHANCE_ITEM:
						AddStoryStep(new EnhanceItemStoryData(item));
						break;
					case StoryWithFeature.DUNGEON:
						AddStoryStep(new DungeonStoryData(item));
						break;
					case StoryWithFeature.TOWER:
						AddStoryStep(new TowerStoryData(item));
						break;
				}
			}
		}

		/// <summary>
		/// Replaces the whole list, so ids added earlier with the single-id overload are dropped.
		/// </summary>
		public void SaveComplete(int[] storyCompleted)
		{
			this.storyCompleted = new List<int>(storyCompleted);
		}

		public void SaveComplete(int storyId)
		{
			// Duplicates are ignored, so each id appears at most once.
			if (!storyCompleted.Contains(storyId))
			{
				storyCompleted.Add(storyId);
			}
		}

		public bool IsComplete(int stepId)
		{
			return storyCompleted.Contains(stepId);
		}

		private void AddStoryStep(AbsStoryData storyData)
		{
			storySteps.Add(storyData);
		}

		/// <summary>
		/// Does nothing when the story is already complete or when no story is configured for this
		/// dungeon.
		/// </summary>
		public void DispatchDungeonStory(int dungeonId, DialogTrigger trigger)
		{
			AbsStoryData storyData = GetStoryDataWithDungeon(STEP_DUNGEON, dungeonId);
			if (storyData != null)
			{
				switch (trigger)
				{
					case DialogTrigger.START:
						storyData.Start();
						break;
					case DialogTrigger.END:
						storyData.End();
						break;
					case DialogTrigger.SPECIAL:
						storyData.Special();
						break;
				}
			}
		}

		public void DispatchTowerStory(int dungeonId, DialogTrigger trigger)
		{
			AbsStoryData storyData = GetStoryDataWithDungeon(STEP_TOWER, dungeonId);
			if (storyData != null)
			{
				switch (trigger)
				{
					case DialogTrigger.START:
						storyData.Start();
						break;
					case DialogTrigger.END:
						storyData.End();
						break;
					case DialogTrigger.SPECIAL:
						storyData.Special();
						break;
				}
			}
		}

		private AbsStoryData GetStoryDataWithDungeon(int baseStepId, int dungeonID)
		{
			// Once End has saved base + dungeon id, this returns null, so a finished story is
			// never found again.
			if (!IsComplete(baseStepId + dungeonID))
			{
				// If several steps share a dungeon id, the first one in config order wins.
				for (int i = 0; i < storySteps.Count; ++i)
				{
					AbsStoryData data = storySteps[i];
					// Both the feature and the base id must agree, so a dungeon id never matches a
					// tower story; the casts hold because Init builds DungeonStoryData only for
					// DUNGEON and TowerStoryData only for TOWER.
					if (data.feature == StoryWithFeature.DUNGEON && baseStepId == STEP_DUNGEON)
					{
						if ((data as DungeonStoryData).dungeonId == dungeonID)
						{
							return data;
						}
					}
					else if (data.feature == StoryWithFeature.TOWER && baseStepId == STEP_TOWER)
					{
						if ((data as TowerStoryData).dungeonId == dungeonID)
						{
							return data;
						}
					}
				}
			}

			return null;
		}

		public bool HasStoryWithDungeon(int dungeonId)
		{
			return GetStoryDataWithDungeon(STEP_DUNGEON, dungeonId) != null;
		}

		public bool HasStoryWithTower(int dungeonId)
		{
			return GetStoryDataWithDungeon(STEP_TOWER, dungeonId) != null;
		}
	}
}
