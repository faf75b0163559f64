/*
 * Registers ten entity templates on the shared EntityWorld, pairing each fixed string key with a
 * new template instance.
 */
using Artemis;
using drataTo.Utils;
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class InitTemplateCmd : Command
{
    public override void Execute()
    {
        EntityWorld world = Service.Get<EntityWorld>();
        world.SetEntityTemplate("Member"    ,new MemberTemplate());
        world.SetEntityTemplate("Leader"    ,new LeaderTemplate());
        // The key for MonsterTemplate is "Mob", not the class name, so any lookup must use this
        // key.
        world.SetEntityTemplate("Mob"       ,new MonsterTemplate());
        world.SetEntityTemplate("Boss"      ,new BossTemplate());
        world.SetEntityTemplate("MiniBoss"  ,new MiniBossTemplate());
        world.SetEntityTemplate("Swapper"   ,new SwapperTemplate());
        world.SetEntityTemplate("Arena"     ,new ArenaEntityTemplate());
        world.SetEntityTemplate("Portal"    ,new PortalTemplate());
        world.SetEntityTemplate("Chest"     ,new ChestTemplate());
        world.SetEntityTemplate("Obstacle",new ObstacleTemplate());
    }
}
