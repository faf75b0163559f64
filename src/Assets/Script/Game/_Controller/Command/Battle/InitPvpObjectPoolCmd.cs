using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;

namespace rot.command
{
	// A team battle's pools: both teams' models, then the attack and skill effects they use. The sequence holds until
	// the models are in.
	public class InitPvpObjectPoolCmd : InitObjectPoolCmd
	{
		public override void Execute()
		{
			base.Execute();

			List<string> effects = new List<string>();
			rot.main.parameter.StartPvPParameter start = Service.Get<GameStaticData>().startPvPParameter;
			CreateHeroPool(start.myTeamDataManager, effects);
			CreateHeroPool(start.enemyTeamDataManager, effects);

			Retain();
			LoadAsset(delegate(object cookie)
			{
				CreateEffectPool(effects);
				Release();
			});
		}
	}
}
