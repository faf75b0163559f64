using rot.main.systems;

namespace rot.command {
    // A mine's battle (cave): the team battle's systems under the cave's rules.
    public class InitCaveBattleSystemsCmd : InitPvpSystemsCmd
    {
        protected override PvpSceneRuleSystem CreateSceneRuleSystem()
        {
            return new CaveBattleSceneRuleSystem();
        }
    }
}
