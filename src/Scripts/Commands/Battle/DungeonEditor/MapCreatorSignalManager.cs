/*
 * Groups the injected map creator signals and registers the instance in the Service locator, so
 * code without injection can reach them through Service.Get. Initialization has to run after
 * injection has filled the properties, otherwise the registered signals are null.
 */
using drataTo.Utils.Core;
using rot.main.signals;
using strange.extensions.context.api;

public class MapCreatorSignalManager
{
    
    [Inject]
    public MapCreatorResetDimensionSignal resetDimensionSignal { get; set; }

    [Inject]
    public MapCreatorGenerateSignal generateSignal { get; set; }

    [Inject]
    public SaveMapSignal saveMapSignal { get; set; }

    [Inject]
    public LoadMapSignal loadMapSignal { get; set; }

    [Inject]
    public FlipMapSignal flipMapSignal { get; set; }

    [Inject]
    public OptimizeMapDataSignal optimizeMapDataSignal { get; set; }

    [Inject]
    public ActiveOptimizeSignal activeOptimizeSignal { get; set; }

    public void Initialization()
    {
        Service.Set(this);
    }
}
