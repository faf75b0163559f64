/*
 * Empties the shared RVO simulator by resetting its agents and then clearing it;
 * SetupRvoSimulatorCmd initializes the same singleton from map data.
 */
using Artemis;
using Artemis.System;
using nFury.Utils;
using strange.extensions.command.impl;
using rot.main.datamanager;
using rot.main.components;
using rot.main.systems;
using rot.main.characterstate.state;
using rot.utils;

public class ResetAgentsCmd : Command
{
  public ResetAgentsCmd()
  {

  }

  override public void Execute()
  {
    RVO.Simulator.Instance.ResetAgents();
    RVO.Simulator.Instance.Clear();
  }
}
