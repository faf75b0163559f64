using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	// One dungeon on a world map region: its number, stars and lock; a tap opens the dungeon's info (DungeonNodeMediator).
	public class DungeonNodeView : View
	{
		public UISprite nodeSprite;
		public UILabel nodeLb;
		public UISprite[] stars;
		public GameObject lockObj;
		public GameObject modelAnchor;

		protected int dungeonID;
		protected int regionID;
		protected int difficultID;
		protected int nodeID;

		public virtual void Init(int dungeonID, int regionID, int difficultID)
		{
			this.dungeonID = dungeonID;
			this.regionID = regionID;
			this.difficultID = difficultID;
			this.nodeID = GetNodeIndex() + 1;
		}

		public int GetDungeonID()
		{
			return dungeonID;
		}

		public virtual void RefreshDisplay(bool val)
		{
			ClearModel();
			if (!val)
			{
				return;
			}
			bool locked = CheckDungeonLocked();
			if (nodeLb != null)
			{
				nodeLb.text = GetNodeString();
			}
			if (nodeSprite != null)
			{
				nodeSprite.spriteName = GetNodeSpriteName();
			}
			NGUITools.SetActive(lockObj, locked);
			int amount = GetAmountOfStars();
			for (int i = 0; stars != null && i < stars.Length; i++)
			{
				NGUITools.SetActive(stars[i].gameObject, amount >= 0 && i < amount);
			}
			if (!locked && IsLoadBoss())
			{
				LoadModel("Prefabs/WorldMap/NodeBoss");
			}
			else if (!locked && IsLoadHero())
			{
				LoadModel("Prefabs/WorldMap/NodeHero");
			}
		}

		public void OnChangeRegion()
		{
			ClearModel();
		}

		public void Hide()
		{
			ClearModel();
		}

		// Stars won on this dungeon; -1 hides them all.
		protected virtual int GetAmountOfStars()
		{
			WorldMapData map = Service.Get<WorldMapData>();
			if (map == null)
			{
				return 0;
			}
			return map.Rating(dungeonID, Service.Get<ConfigManager>().GetDungeonConfig());
		}

		protected virtual bool CheckDungeonLocked()
		{
			WorldMapData map = Service.Get<WorldMapData>();
			return map == null || !map.IsScenarioUnlocked(dungeonID);
		}

		protected virtual string GetNodeString()
		{
			return regionID + "-" + nodeID;
		}

		// The node the player stands on shows the team's leader; the last node of a region shows its boss.
		protected virtual bool IsLoadBoss()
		{
			RegionView region = NGUITools.FindInParents<RegionView>(gameObject);
			return region != null && region.IsLastNode(this) && !IsCleared();
		}

		protected virtual bool IsLoadHero()
		{
			WorldMapData map = Service.Get<WorldMapData>();
			return map != null && map.IsScenarioUnlocked(dungeonID) && !IsCleared();
		}

		protected virtual string GetNodeSpriteName()
		{
			return "normalMode_" + (CheckDungeonLocked() ? "off" : "on");
		}

		private bool IsCleared()
		{
			WorldMapData map = Service.Get<WorldMapData>();
			ScenarioProgress progress = map != null ? map.GetScenarioProgress(dungeonID) : null;
			return progress != null && progress.IsCleared();
		}

		private int GetNodeIndex()
		{
			RegionView region = NGUITools.FindInParents<RegionView>(gameObject);
			return region != null ? region.IndexOfNode(this) : transform.GetSiblingIndex();
		}

		private void LoadModel(string path)
		{
			GameObject prefab = Resources.Load<GameObject>(path);
			if (modelAnchor != null && prefab != null)
			{
				NGUITools.AddChild(modelAnchor, prefab);
			}
		}

		private void ClearModel()
		{
			if (modelAnchor == null)
			{
				return;
			}
			for (int i = modelAnchor.transform.childCount - 1; i >= 0; i--)
			{
				NGUITools.Destroy(modelAnchor.transform.GetChild(i).gameObject);
			}
		}
	}
}
