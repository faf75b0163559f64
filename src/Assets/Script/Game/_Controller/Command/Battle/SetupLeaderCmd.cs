/*
 * Places the leader at the map's hero spawn cell and turns it to face a direction chosen by game
 * mode. With no "MainCharacter" on the blackboard, it builds one from the first dungeon team
 * member through the "Leader" template, loading and pooling the model first if needed; otherwise
 * it moves the existing entity. Retain and Release bracket the work because the model load can
 * finish after Execute returns. Rotate writes the resulting entity back to the blackboard.
 */
using Artemis;
using Artemis.System;
using rot.main.components;
using rot.main.datamanager;
using rot.utils;
using strange.extensions.command.impl;
using nFury.Utils;
using nFury.Utils.Core;
using nFury.Assets;

namespace rot.command
{
  /// <summary>
  /// Setup leader character.
  /// </summary>
  public class SetupLeaderCmd : Command
  {
    public SetupLeaderCmd()
    {
    }

    override public void Execute()
    {
      var leader = EntitySystem.BlackBoard.GetEntry<Entity>("MainCharacter");
      var mapData = EntitySystem.BlackBoard.GetEntry<MapData>("MapData");

      var position = Tools.CellPosToVector3(mapData.heroSpawnPos);

	    // Every branch below ends in Release, either directly or through InitLeader, which may run
	    // later from the load callback.
	    Retain ();
	    
      if (leader == null)
      {
        DungeonTeamDataManager dungeonTeamDataManager = Service.Get<GameStaticData>().dungeonTeamDataManager;

        HeroData hero = dungeonTeamDataManager.GetMemberData(0);
        EntityAbilities abilities = dungeonTeamDataManager.GetMemberFullAbilities(0);

	      
	      if(ObjectPool.IsPooled(hero.HeroModelData.assetName))
	      {
		      InitLeader(leader, hero, abilities, position);
	      }
	      else
	      {
		      Utils.LoadInGameModel(hero, (asset, cookie) => {

			      ObjectPool.CreatePool(hero.HeroModelData.assetName, asset as UnityEngine.GameObject, 1);
				      
						InitLeader(leader, hero, abilities, position);
			      
		      });
	      }
      }
      else
      {
				leader.GetComponent<TransformComponent>().UpdatePosition(position, UnityEngine.Vector3.forward);
				// The transform, the movement target and the RVO agent are all set to the new spot
				// so that the three agree.
				leader.GetComponent<CharacterMediatorComponent>().SetMovingTo(leader.GetComponent<TransformComponent>().absolutePosWorldView);
				leader.GetComponent<AgentComponent>().SetAgentPos(position);
				Rotate (leader, position);
				Release();
      }
    }

	  private void InitLeader(Entity e, HeroData hero, EntityAbilities abilities, UnityEngine.Vector3 position)
	  {
		  // The entity passed in is replaced by the one built from the template, and Rotate then
		  // stores that one as "MainCharacter".
		  e = Service.Get<EntityWorld>().CreateEntityFromTemplate("Leader", new BaseHeroTemplateArgs(hero, abilities, position, null, HpBarType.MEDIUM));
		  Rotate (e, position);
		  Release();
	  }
    
		private void Rotate(Entity e, UnityEngine.Vector3 position){

			UnityEngine.Vector3 turnDirection = UnityEngine.Vector3.zero;
			// Tower and defense modes face along negative z; dungeon, daily and guild modes face
			// the first enemy spawn group; any other mode keeps a zero direction.
			switch(Service.Get<GameModeData> ().CurrentMode)
			{
			case GameMode.TOWER:
			case GameMode.DEFENSE:
				turnDirection = new UnityEngine.Vector3(0, 0, -1).normalized;
				break;
			case GameMode.DUNGEON:
			case GameMode.DAILY:
			case GameMode.GUILD:
				turnDirection = (FindNextTargetPoint() - position).normalized;
				break;
			}

			Tools.TurnCharacterToDirection (e, turnDirection);
			EntitySystem.BlackBoard.SetEntry<Entity>("MainCharacter", e);
		}

    private UnityEngine.Vector3 FindNextTargetPoint()
    {
      var mapData = EntitySystem.BlackBoard.GetEntry<MapData>("MapData");

      CellPos target = new CellPos(0,0);

      // Picks the spawn group with the smallest key that is no greater than 10000 and uses its
      // first cell; for example, keys 3, 1 and 2 pick the first cell of group 1. With no spawn
      // positions, the target is cell (0,0).
      if (mapData.enemySpawnPositions.Count > 0)
      {
        int minNumber = 10000;
        CellPos targetCell = new CellPos();

        foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<CellPos>> kvp in mapData.enemySpawnPositions)
        {
          if (kvp.Key <= minNumber)
          {
            minNumber = kvp.Key;
            targetCell = kvp.Value[0];
          }
        }

        target = targetCell;
      }

      return Tools.CellPosToVector3(target);
    }
  }
}
