/*
 * Prepares the map creator by calling Initialization on the injected MapCreatorSignalManager,
 * which registers it in the Service locator.
 */
using rot.main.datamanager;
using rot.utils;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command
{
    public class InitMapGeneratorCmd : Command
    {
        [Inject]
        public MapCreatorSignalManager mapCreatorSignalManager { get; set; }

        public override void Execute()
        {
            mapCreatorSignalManager.Initialization();
        }
    }
}
