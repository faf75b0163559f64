/*
 * Starts a crusade battle. The packet's session id becomes the battle id, and its seed reseeds the
 * shared random generator. The player's crusade team and the opponent stored on the node named by
 * nodeId are each built into a team manager with name, level and avatar. Both teams are then sent
 * on the crusade start signal, and formation use is tracked last.
 */
namespace rot.command.Network.receive
{
    using drataTo.Utils;
    using Sfs2X.Entities.Data;
    using strange.extensions.command.impl;
    using System;
    using System.Collections.Generic;

    public class OnStartCrusadeCommand : Command
    {
        public override void Execute()
        {
            string sessionId = this.obj.GetUtfString("sessionId");
            int nodeId = this.obj.GetInt("nodeId");
            int seed = this.obj.GetInt("seed");
            GameLog.NetworkPacketLog(CmdId.START_CRUSADE.ToString(), this.obj);
            Core.Service.Get<GameStaticData>().battleID = sessionId;
            rot.utils.Tools.Random = new NFRandom(seed);
            TeamData teamData = Core.Service.Get<UserTeam>().GetTeamData(Purpose.CRUSADE);
            // The player's formation enhance level is looked up from the player's own formations,
            // while the opponent's comes from its stored formation data.
            TeamWithFormationBuffDataManager userTeam = new TeamWithFormationBuffDataManager();
            userTeam.ChangeTeam(teamData.GetHeroData(), teamData.GetListSlotHaveHero(), teamData.formationID, FormationTools.GetCurrentUserFormationEnhanceLv(teamData.formationID));
            userTeam.name = Core.Service.Get<UserData>().name;
            userTeam.level = Core.Service.Get<UserData>().GetLevel();
            userTeam.avatar = Core.Service.Get<UserData>().avatar;
            rot.net.CrusadeOpponentData opponentData = Core.Service.Get<rot.net.CrusadeData>().findNodeById(nodeId).opponentData;
            TeamWithFormationBuffDataManager opponentTeam = new TeamWithFormationBuffDataManager();
            List<HeroData> heroData = opponentData.GetHeroData(false);
            List<int> listSlotHaveHero = opponentData.GetListSlotHaveHero(false);
            opponentTeam.ChangeTeam(heroData, listSlotHaveHero, opponentData.formation.configId, opponentData.formation.enhanceLevel);
            // Index i walks the hero list, while listSlotHaveHero[i] gives that hero's slot for
            // the HP lookup, so both lists must match in length and order. For example, hero 0
            // sitting in slot 3 gets the percentage stored for slot 3.
            for (int i = 0; i < heroData.Count; i++)
            {
                opponentTeam.SaveHp(i, opponentData.GetHeroPercent(listSlotHaveHero[i]));
            }
            opponentTeam.name = opponentData.displayName;
            opponentTeam.level = opponentData.userLevel;
            opponentTeam.avatar = opponentData.avatar;
            Core.Service.Get<rot.main.datamanager.SignalManager>().startCrusadeBattleSignal.Dispatch(new rot.main.parameter.StartPvPParameter(userTeam, opponentTeam, "CrusadeBattle"));
            this.aw.trackFormationUse("Crusade", userTeam.formationID);
        }

        [Inject]
        public rot.net.AnalyticsWrapper aw { get; set; }

        [Inject]
        public ISFSObject obj { get; set; }
    }
}
