/*
 * Registers a new DungeonData with Service only when none is registered, so running it again keeps
 * the existing dungeon data and its current dungeon.
 */
using UnityEngine;
using rot.dataManager;
using Artemis;
using rot.main.ai;
using strange.extensions.command.impl;
using rot.main.datamanager;
using rot.config;
using drataTo.Utils.Core;

namespace rot.command
{
	public class InitDungeonDataCmd : Command
	{
		public InitDungeonDataCmd()
		{
            
        } 

        public override void Execute()
        {
            if (Service.Get<DungeonData>() == null)
            {
                Service.Set<DungeonData>(new DungeonData());
            }
		}
	}
}
