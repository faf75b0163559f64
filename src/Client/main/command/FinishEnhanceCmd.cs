/*
 * Strange command whose Execute body is empty, so running it changes no state.
 */
using UnityEngine;

using strange.extensions.context.api;
using strange.extensions.command.impl;

using drataTo.Utils.Core;

using rot.main.datamanager;
using rot.main.command;
using rot.main.mediator;

public class FinishEnhanceCmd : Command {

    public FinishEnhanceCmd() {
    }

    public override void Execute()
    {
    }
}
