/*
 * Leaves battle by switching the state machine to the team editor state. If an EntityWorld service
 * exists, it then stops frame updates, clears and unloads the world, removes it from the service
 * locator along with the "MainCharacter" blackboard entry, and asks Unity to unload unused assets
 * before forcing a garbage collection.
 */
using Artemis;
using Artemis.System;
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.main.gamestate;
using rot.main.logic;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command {
    public class ClearEnityWorldCmd : Command {
        public ClearEnityWorldCmd() {
        }
        
        [Inject]
        public GameStateMachine gsm { get; set; }

        [Inject]
        public FrameTimeSubscriber frameTimeSubscriber { get; set; }
        
        public override void Execute() {
            gsm.SetState(gsm.teamEditorState);
                            
            EntityWorld entityWorld = Service.Get<EntityWorld>();
            if (entityWorld != null) {
                // Unsubscribing first stops update ticks from reaching the world while it is
                // cleared and unloaded.
                frameTimeSubscriber.UnSubscribeUpdate();

                entityWorld.Clear();
                entityWorld.UnloadContent();
                                
                // After this, Service.Get<EntityWorld>() no longer returns this world, so later
                // commands must set up a new one.
                Service.Unset<EntityWorld>();
                EntitySystem.BlackBoard.RemoveEntry("MainCharacter");
                Resources.UnloadUnusedAssets();
                System.GC.Collect();
            }
        }
    }
}
