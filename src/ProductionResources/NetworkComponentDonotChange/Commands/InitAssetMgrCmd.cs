/*
 * Creates the web, config and asset-loader managers and keeps the command retained until the
 * ConfigManager calls back, with INIT_MAIN_CONTEXT marked as pending in the meantime.
 */
using UnityEngine;
using rot;
using System;

using strange.extensions.command.impl;
using rot.dataManager;

using strange.extensions.injector;
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.main.datamanager;

namespace rot.command
{
    class InitAssetMgrCmd : Command
    {
        public InitAssetMgrCmd ()
        {
        }


        [Inject]
        public WaitResponseManager waitResponseManager {
            set;
            get;
        }



        public override void Execute ()
        {
            // Retain holds the command open after Execute returns; only the callback handed to
            // ConfigManager releases it and clears the INIT_MAIN_CONTEXT wait.
            Retain();
            waitResponseManager.OnSendRequest(WaitResponseManager.INIT_MAIN_CONTEXT);
            Action callBack = delegate () {
                Release();
                waitResponseManager.OnServerResponse(WaitResponseManager.INIT_MAIN_CONTEXT);
            };

            new WWWManager();
            new ConfigManager(callBack); 
            new RotAssetLoader();
        }
    }
}
