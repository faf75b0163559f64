/*
 * Replaces any registered EntityWorld with a new one, unsetting the old one first, then
 * initialises AutoTargetController after the new world is registered.
 */
using UnityEngine;
using Artemis;
using rot.main.ai;
using strange.extensions.command.impl;
using drataTo.Utils.Core;

public class InitEntityWorldCmd : Command {

	public InitEntityWorldCmd(){
	}

    public override void Execute()
    {
        SetupEntityWorld();
    }

	void SetupEntityWorld()
	{
        if (Service.Get<EntityWorld>() != null)
        {
            Service.Unset<EntityWorld>();
        }

        var world = new EntityWorld(false, true, false);

        Service.Set<EntityWorld>(world);

        AutoTargetController.Instance.Init();
    }
}
