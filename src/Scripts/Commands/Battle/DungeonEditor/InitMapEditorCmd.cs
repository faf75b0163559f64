/*
 * Sets up the map editor. It switches the game state, puts a new 30 by 30 map with zero offsets,
 * its map mediator and an editor tool mediator on the entity system blackboard, and registers the
 * editor and input systems in the render loop. Last, it creates a scene object whose input
 * listener forwards input to the input system.
 */
using Artemis;
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.datamanager;
using rot.main.gamestate;
using rot.main.logic;
using rot.main.systems;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command
{
    public class InitMapEditorCmd : Command
    {
        [Inject]
        public GameStateMachine gsm { get; set; }

        [Inject]
        public FrameTimeSubscriber frameTimeSubscriber { get; set; }

        public override void Execute()
        {
            gsm.SetState(gsm.mapEditorState);

            var ew = Service.Get<EntityWorld>();
            var mapData = new MapData(30, 30, 0, 0);
            // FlipMapDataCmd and OptimizeMapDataCmd read this map back under the same MapData key,
            // so the key must match.
            EntitySystem.BlackBoard.SetEntry("MapData", mapData);

            var mapComponent = new MapMediatorComponent(mapData.lengthX, mapData.lengthZ, mapData.offsetX, mapData.offsetZ);
            mapComponent.LoadMapModel("Environments/ENVI1");
            EntitySystem.BlackBoard.SetEntry("MapMediatorComponent", mapComponent);

            var editorToolMediator = new EditorToolMediatorComponent();
            EntitySystem.BlackBoard.SetEntry("EditorToolMediator", editorToolMediator);

            var editorSystem = new MapEditorSystem();
            ew.SystemManager.SetSystem(editorSystem, Artemis.Manager.GameLoopType.RENDER, 1);

            var inputSystem = new EditorInputSystem();
            ew.SystemManager.SetSystem(inputSystem, Artemis.Manager.GameLoopType.RENDER, 2);

            GameObject obj = new GameObject();
            EditorInputListener input = obj.AddComponent<EditorInputListener>();
            input.SystemCallback = inputSystem;
        }


    }
}
