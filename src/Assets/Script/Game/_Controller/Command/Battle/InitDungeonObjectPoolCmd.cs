using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;

namespace rot.command
{
	// A dungeon battle's pools: the dungeon team's models, one model pool per kind of mob (bosses each their own), then
	// the attack and skill effects those models use. The sequence holds until the models are in.
	public class InitDungeonObjectPoolCmd : InitObjectPoolCmd
	{
		public override void Execute()
		{
			base.Execute();

			List<string> effects = new List<string>();
			CreateHeroPool(Service.Get<GameStaticData>().dungeonTeamDataManager, effects);

			HashSet<int> mobIds = new HashSet<int>();
			List<MobSpawnInfo> mobs = new List<MobSpawnInfo>();
			MobSpawnInfo[] spawns = Service.Get<DungeonData>().mobSpawns;
			if (spawns != null)
			{
				for (int i = 0; i < spawns.Length; i++)
					StoreMonster(spawns[i], ref mobIds, ref mobs);
			}
			CreateMonsterPool(mobs, effects);

			LoadAsset(delegate(object cookie)
			{
				CreateEffectPool(effects);
				Release();
			});
		}
	}
}
