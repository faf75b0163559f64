/*
 * Routes map-creator signals to the grid view. The reset signal resizes the grid, generate runs
 * the detection coroutine, and flip and optimize both store fresh MapData before dispatching their
 * follow-up signal.
 */
using rot.main.datamanager;
using rot.main.signals;
using strange.extensions.mediation.impl;
using UnityEngine;


public class MapCreatorGridMediator : Mediator {
	[Inject] public MapCreatorGridView view { get; set; }

    [Inject] public MapCreatorResetDimensionSignal resetDSignal { get; set; }
    [Inject] public MapCreatorGenerateSignal generateSignal { get; set; }
    [Inject] public FlipMapSignal flipSignal { get; set; }
    [Inject] public ActiveOptimizeSignal optimizeSignal { get; set; }

    public override void OnRegister()
    {
        resetDSignal.AddListener(ResetDimension);
        generateSignal.AddListener(GenerateMap);
        flipSignal.AddListener(FlipMap);
        optimizeSignal.AddListener(OptimizeMap);
    }

    private void ResetDimension(Vector4 val)
    {
        // The Vector4 is packed as x = cells along X, y = cells along Z (both truncated to int),
        // and z, w = the centre offsets, the same layout GetDimension in the input view produces.
        view.Initialization((int)val.x, (int)val.y, val.z, val.w);
    }

    private void GenerateMap()
    {
        // The coroutine runs on this mediator's MonoBehaviour, not on the view.
        StartCoroutine(view.GenerateData());
    }

    private void FlipMap()
    {
        // MapData has to be on the blackboard before the load or optimize signal fires, because it
        // is passed under the "MapData" entry.
        view.CreatMapData();
        Service.Get<MapCreatorSignalManager>().loadMapSignal.Dispatch();
    }

    private void OptimizeMap()
    {
        view.CreatMapData();
        Service.Get<MapCreatorSignalManager>().optimizeMapDataSignal.Dispatch();
    }
}
