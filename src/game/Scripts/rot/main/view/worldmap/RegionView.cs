using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	// One region (map) of the world map: its background and its dungeon nodes, filled from the dungeon config.
	public class RegionView : View
	{
		public UITexture bgTexture;

		protected int regionID;
		protected int regionIndex;
		protected DungeonNodeView[] nodeViews;
		private int nodeCount;

		protected override void Awake()
		{
			base.Awake();
			FindNodes();
		}

		public void Init(DungeonMode mode, int regionID, int difficultID, int maxDungeon, int index)
		{
			FindNodes();
			this.regionID = regionID;
			this.regionIndex = index;
			DungeonInfo[] dungeons = Service.Get<ConfigManager>().GetDungeonConfig().GetDungeons(mode, regionID, difficultID, maxDungeon);
			nodeCount = 0;
			for (int i = 0; i < dungeons.Length && dungeons[i] != null; i++)
			{
				nodeCount++;
			}
			for (int i = 0; i < nodeViews.Length; i++)
			{
				bool used = i < nodeCount;
				NGUITools.SetActive(nodeViews[i].gameObject, used);
				if (used)
				{
					nodeViews[i].Init(GetDungeonID(dungeons, i), regionID, difficultID);
				}
			}
		}

		public void RefreshDisplay(bool val)
		{
			for (int i = 0; i < nodeCount && i < nodeViews.Length; i++)
			{
				nodeViews[i].RefreshDisplay(val);
			}
			if (val && bgTexture != null)
			{
				string[] textures = GetTextureArray();
				RotTextureTools tools = Service.Get<RotTextureTools>();
				if (tools != null && textures.Length > 0)
				{
					tools.GetTexture(textures[regionIndex % textures.Length], delegate(Texture texture) { bgTexture.mainTexture = texture; });
				}
			}
		}

		public virtual string GetRegionName()
		{
			return Localization.Get("MAP_" + regionID + "_NAME");
		}

		public int GetRegionID()
		{
			return regionID;
		}

		public int IndexOfNode(DungeonNodeView node)
		{
			FindNodes();
			return System.Array.IndexOf(nodeViews, node);
		}

		public bool IsLastNode(DungeonNodeView node)
		{
			return nodeCount > 0 && IndexOfNode(node) == nodeCount - 1;
		}

		protected virtual int GetDungeonID(DungeonInfo[] dungeons, int index)
		{
			return dungeons[index].id;
		}

		protected virtual string[] GetTextureArray()
		{
			return new string[] { RotTextureTools.MAP_1, RotTextureTools.MAP_2, RotTextureTools.MAP_3, RotTextureTools.MAP_4, RotTextureTools.MAP_5, RotTextureTools.MAP_6 };
		}

		private void FindNodes()
		{
			if (nodeViews == null)
			{
				nodeViews = GetComponentsInChildren<DungeonNodeView>(true);
			}
		}
	}
}
