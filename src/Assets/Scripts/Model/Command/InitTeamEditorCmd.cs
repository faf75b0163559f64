/*
 * Execute has an empty body, so running this command changes no state.
 */
using Artemis;
using rot.controller;
using rot.main.datamanager;
using rot.main.sort;
using rot.view;
using strange.extensions.command.impl;
using rot.utils;

namespace rot.command
{
    public class InitTeamEditorCmd : Command
    {
        public override void Execute()
        {
        }
    }
}
