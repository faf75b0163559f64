/*
 * Command that carries an injected scene name and routine runner; its Execute body is empty. The
 * private helpers preload character models. PreloadModel collects asset IDs for the first dungeon
 * team member and for each standing boss in the dungeon config, then passes the lists to
 * UniversalAssetLoader. waitForPreload starts that preload, yields once per frame while
 * isOnPreloadState is true, then logs and reports 25 as loading progress.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

using drataTo.Assets;
using drataTo.Utils;
using drataTo.Utils.Core;

using rot.main.datamanager;
using rot.main.datamanager.server;
using rot.utils;

using strange.extensions.context.api;
using strange.extensions.command.impl;

using UnityEngine.SceneManagement;

namespace rot.command
{
    public class GoToWorldMapCmd : Command
    {
        /// <summary>
        /// Polled each frame by waitForPreload; the loader's completion callback in PreloadModel
        /// sets it to false.
        /// </summary>
        private bool isOnPreloadState; 
        private bool buttonClicked;
        public GoToWorldMapCmd()
        {
        }

        [Inject]
        public string sceneName { get; set; }

        [Inject]
        public IRoutineRunner routineRunner { get; set; }

        public override void Execute()
        {

        }
        
        private IEnumerator waitForPreload()
        {
            this.PreloadModel();
            while(this.isOnPreloadState)
            {
                yield return null;
            }
            DLog.Log("complete preload");
            Service.Get<SignalManager>().loadLevelUpdateProgressSignal.Dispatch(25f);
        }
        
        private void PreloadModel()
        {
            List<string> entityIds = new List<string>();
            List<string> idNames = new List<string>();
            ConfigManager cf = Service.Get<ConfigManager>(); 
            
            // The same set and lists go by ref into every StoreCharacterDataToPreloadList call, so
            // entries pile up across the hero and all bosses.
            HashSet<int> idCheck = new HashSet<int>();

            int selectId = Service.Get<DungeonTeamDataManager>().GetMemberData(0).heroID;
            Tools.StoreCharacterDataToPreloadList(selectId, cf, ref idCheck, ref entityIds, ref idNames);
            
            int[] bossIds = Service.Get<ConfigManager>().GetDungeonConfig().GetStandingBossIDs();
            for(int i = 0; i < bossIds.Length; i++)
            {
                Tools.StoreCharacterDataToPreloadList(bossIds[i], cf, ref idCheck, ref entityIds, ref idNames);
            }

            DLog.Log("idCheck: " + idCheck.Count);

            AssetsCompleteDelegate onUnloadComplete = delegate(System.Object cookie) {
                DLog.Log("preLoad finish object callback");
                this.isOnPreloadState = false;
            };
            DLog.Log("start to preloading");
            UniversalAssetLoader.Instance.PreloadGameObject(entityIds,idNames,onUnloadComplete);
        }
        
    }
}
