/*
 * Handles the reply to the tutorial leader choice. It applies the default graphics quality from
 * config and adds the chosen hero to the collection. Then it empties the arena attack, arena
 * defense and three scenario teams and puts that hero in slot 0 of each. One frame later it
 * dispatches the signal that loads the main scene.
 */
namespace rot.command.Network.receive
{
    using System.Collections;
    using drataTo.Utils.Core;
    using rot.main.datamanager;
    using Sfs2X.Entities.Data;
    using rot;
    using Com.BeltaFen.Unity;

    public class OnTutorialSelectLeaderCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            Service.Get<SignalManager>().changeGraphicsSettingSignal.Dispatch(Service.Get<ConfigManager>().GetConstantConfig().DefaultGraphicsQuality());

            int collectedHeroId = obj.GetInt("collectedHeroId");
            int configHeroId = obj.GetInt("configHeroId");

            GameLog.NetworkPacketLog(CmdId.TUTORIAL_SELECT_LEADER.ToString(), obj);

            Service.Get<UserCollectData>().AddNewHero(collectedHeroId, configHeroId, ReceiveCollectDataReason.DEFAULT, true);

            Purpose[] teams = new Purpose[]
            {
                Purpose.ARENA_ATTACK,
                Purpose.ARENA_DEFENSE,
                Purpose.SCENARIO_1,
                Purpose.SCENARIO_2,
                Purpose.SCENARIO_3
            };

            for (int i = 0; i < teams.Length; i++)
            {
                // Each team is reset before the hero is added, so the leader ends up as the only
                // member of every listed team.
                Service.Get<UserTeam>().GetTeamData(teams[i]).Reset();
                Service.Get<UserTeam>().AddHeroToTeam(teams[i], 0, collectedHeroId);
            }

            RotCoroutiner.StartCoroutine(Wait());
        }

        private IEnumerator Wait()
        {
            // The main scene load is deferred by one frame, until after the hero and team updates
            // above.
            yield return null;
            Service.Get<SignalManager>().loadMainSceneSignal.Dispatch();
        }
    }
}
