/*
 * Sets victoryTrigger on the CharacterStateMachineComponent of each entity in the group whose name
 * is injected; every entity in that group needs that component.
 */
using Artemis;
using nFury.Utils;
using nFury.Utils.Core;
using rot.main.components;
using rot.main.systems;
using rot.main.datamanager;

namespace rot.command
{
  public class PlayVictoryAnimForTeamCmd : strange.extensions.command.impl.Command
  {
    public PlayVictoryAnimForTeamCmd()
    {
    }

    [Inject]
    public string group { set; get; }

    override public void Execute()
    {
      var world = Service.Get<EntityWorld>();
      var ens = world.GroupManager.GetEntities(group);

      for(var i = 0; i < ens.Count; i++)
      {
        ens[i].GetComponent<CharacterStateMachineComponent>().victoryTrigger = true;
      }
    }
  }
}
