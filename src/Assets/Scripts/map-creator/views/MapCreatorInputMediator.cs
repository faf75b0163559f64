/*
 * Turns the map-creator input view's four button clicks into dispatches on
 * MapCreatorSignalManager. The listeners are added in OnRegister and removed in OnRemove, which
 * OnDestroy also runs.
 */
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using UnityEngine;


public class MapCreatorInputMediator : Mediator {

	[Inject] public MapCreatorInputView view { get; set; }

    public override void OnRegister()
    {
        this.view.resetBtn.clickSignal.AddListener(ResetMap);
        this.view.generateBtn.clickSignal.AddListener(GenerateMap);
        this.view.flipBtn.clickSignal.AddListener(FlipMap);
        this.view.optimizeBtn.clickSignal.AddListener(OptimizeMap);
    }

    public override void OnRemove()
    {
        this.view.resetBtn.clickSignal.RemoveListener(ResetMap);
        this.view.generateBtn.clickSignal.RemoveListener(GenerateMap);
        this.view.flipBtn.clickSignal.RemoveListener(FlipMap);
        this.view.optimizeBtn.clickSignal.RemoveListener(OptimizeMap);
    }

    private void OnDestroy()
    {
        this.OnRemove();
    }

    private void ResetMap()
    {
        // The dimensions are read from the input fields at click time and sent as one Vector4.
        Service.Get<MapCreatorSignalManager>().resetDimensionSignal.Dispatch(this.view.GetDimension());
    }

    private void GenerateMap()
    {
        Service.Get<MapCreatorSignalManager>().generateSignal.Dispatch();
    }

    private void FlipMap()
    {
        Service.Get<MapCreatorSignalManager>().flipMapSignal.Dispatch();
    }

    private void OptimizeMap()
    {
        Service.Get<MapCreatorSignalManager>().activeOptimizeSignal.Dispatch();
    }
}
