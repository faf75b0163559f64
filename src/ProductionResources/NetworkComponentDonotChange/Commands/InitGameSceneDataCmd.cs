/*
 * Creates a new GameModeData when run; the instance is not kept by this command.
 */
using UnityEngine;
using rot.dataManager;
using Artemis;
using rot.main.ai;
using strange.extensions.command.impl;
using rot.main.datamanager;
using rot.config;

public class InitGameSceneDataCmd : Command
{
	public InitGameSceneDataCmd()
	{

	} 

    public override void Execute()
    {
        new GameModeData();
	}
}
