/*
 * Sets current health to zero for every enabled, still-alive entity in the group "e"; disabled or
 * already dead entities are skipped, and no entity is removed here.
 */
using Artemis;
using Artemis.Utils;
using nFury.Utils;
using nFury.Utils.Core;
using rot.main.components;
using rot.main.characterstate.state;
using strange.extensions.command.impl;

namespace rot.command
{
  public class KillAllEnemyCmd : Command
  {
    public KillAllEnemyCmd()
    {
    }

    override public void Execute()
    {
	    EntityWorld world = Service.Get<EntityWorld>();
			Bag<Entity> entities = world.GroupManager.GetEntities("e");
      
			foreach (Entity e in entities)
	    {
		    if(!e.IsEnabled || !e.GetComponent<HealthComponent>().IsAlive())
			    continue;
		    e.GetComponent<HealthComponent>().CurHealth = 0;
	    }
    }
  }
}
