/*
 * Stores the injected PvP start parameter on the shared GameStaticData service, then dispatches
 * the finish-save signal with the parameter's scene name, so listeners can already read the cached
 * parameter.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.parameter;
using rot.main.signals;
using strange.extensions.command.impl;

public class CacheStartPvpParameterCmd : Command {
    public CacheStartPvpParameterCmd() {
    }
    
    [Inject]
    public StartPvPParameter parameter { get; set; }
    
    [Inject]
    public FinishSaveStartPvpDataSignal finishSaveStartPvpDataSignal { get; set; }

    public override void Execute() {
        Service.Get<GameStaticData>().startPvPParameter = parameter;
        finishSaveStartPvpDataSignal.Dispatch(parameter.sceneName);
    }
}
