/*
 * Builds the StrangeIoC signal context for the map generator. It binds shared services as
 * cross-context singletons and registers a JSON serializer in the Service locator. It also binds
 * map creator signals local to this context, chains commands to the start, load, optimise and save
 * signals, and pairs the map creator input and grid views with their mediators.
 */
using drataTo.Utils;
using drataTo.Utils.Core;
using no.mad.common;
using rot.command;
using rot.main;
using rot.main.@event;
using rot.main.facebook;
using rot.main.logic;
using rot.main.mediator;
using rot.main.input;
using rot.main.logic.network;
using manager;
using rot.main.signals;
using rot.main.gamestate;
using rot.main.view;
using rot.utils;
using strange.extensions.context.impl;
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using rot.main.logic.entitysystem;
using strange.extensions.mediation.impl;
using rot.main.metrics;
using rot.main.datamanager;
using UnityEngine;

namespace rot.main
{
    public class MapGeneratorContext : SignalContext
    {
        public MapGeneratorContext(MonoBehaviour contextView) : base(contextView)
        {
        }

        protected override void mapBindings()
        {
            base.mapBindings();

            // CrossContext exposes these singletons through the shared cross-context injector, so
            // other contexts get the same instances instead of making their own.
            injectionBinder.Bind<IRoutineRunner>().To<RoutineRunner>().ToSingleton().CrossContext();
            injectionBinder.Bind<GameStateMachine>().To<GameStateMachine>().ToSingleton().CrossContext();
            injectionBinder.Bind<GameEngine>().To<GameEngine>().ToSingleton().CrossContext();
            injectionBinder.Bind<FrameTimeSubscriber>().ToSingleton().CrossContext();
            injectionBinder.Bind<MapCreatorSignalManager>().ToSingleton().CrossContext();

            // The serializer goes into Service rather than the injection binder, so code calling
            // Service.Get<ISerialization>() can reach it without injection.
            ISerialization serializer = new JsonSerialization();
            Service.Set<ISerialization>(serializer);

            injectionBinder.Bind<MapCreatorResetDimensionSignal>().ToSingleton();
            injectionBinder.Bind<MapCreatorGenerateSignal>().ToSingleton();
            injectionBinder.Bind<FlipMapSignal>().ToSingleton();
            injectionBinder.Bind<ActiveOptimizeSignal>().ToSingleton();

            // InSequence runs each command only after the previous one finishes: routine runner,
            // logger, state machine, entity world, then map generator.
            commandBinder.Bind<StartSignal>().InSequence().To<InitRoutineRunnerCmd>().To<InitLoggerCmd>().To<InitStateMachineCmd>().To<InitEntityWorldCmd>().To<InitMapGeneratorCmd>();
            // Both the load and optimise chains load the map, transform it, and save last, so
            // saving follows the change step; SaveMapSignal runs the save alone.
            commandBinder.Bind<LoadMapSignal>().InSequence().To<LoadMapCmd>().To<FlipMapDataCmd>().To<SaveMapCmd>();
            commandBinder.Bind<OptimizeMapDataSignal>().InSequence().To<LoadMapCmd>().To<OptimizeMapDataCmd>().To<SaveMapCmd>();
            commandBinder.Bind<SaveMapSignal>().To<SaveMapCmd>();

            mediationBinder.Bind<MapCreatorInputView>().To<MapCreatorInputMediator>();
            mediationBinder.Bind<MapCreatorGridView>().To<MapCreatorGridMediator>();
        }

        /// <summary>
        /// postBindings and Launch only defer to the SignalContext base versions.
        /// </summary>
        protected override void postBindings()
        {
            base.postBindings();
        }

        public override void Launch()
        {
            base.Launch();
        }
    }
}
