/*
 * A guild map region. Its name key is "MAP_GUILD_<regionID>_NAME", and dungeon ids are the map id
 * plus the index (mapID 100 at index 2 gives 102). It uses two guild map textures.
 */
using rot.config;
using UnityEngine;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils;

namespace rot.main.view
{
	public class GuildBossRegionView : RegionView
	{
		public override string GetRegionName ()
		{
			return Localization.Get ("MAP_GUILD_" + regionID + "_NAME");
		}
		
		protected override int GetDungeonID (DungeonInfo[] dungeons, int index)
		{
			return dungeons [index].mapID + index;
		}
		
		protected override string[] GetTextureArray ()
		{
			return new string[] { RotTextureTools.MAP_GUILD_1, RotTextureTools.MAP_GUILD_2 };
		}
	}
}
