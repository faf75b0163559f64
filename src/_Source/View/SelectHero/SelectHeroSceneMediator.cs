/*
 * Binds the hero-select scene view to its signals: zoom in, zoom out and drag end call view
 * methods directly, and the scene-ready signal calls view.Init through FinishChangeScene.
 * OnRemove, which OnDestroy also runs, detaches the same four listeners.
 */
using strange.extensions.mediation.impl;
using Sfs2X.Entities.Data;
using rot.main.signals;

public class SelectHeroSceneMediator : Mediator
{
    [Inject]
    public SelectHeroSceneView view { get; set; }

    [Inject]
    public SelectHeroZoomIn selectHeroZoomIn{ get; set; }

    [Inject]
    public SelectHeroZoomOut selectHeroZoomOut { get; set; }

    [Inject]
    public SelectHeroDragEndSignal selectHeroDragEndSignal{ get; set; }

    [Inject]
    public FinishLoadSceneWithAllRequirementSignal finishLoadSceneWithAllRequirementSignal { get; set; }

    [Inject]
    public FinishLoadSelectHeroSceneSignal finishLoadSelectHeroSceneSignal{ get; set; }

    public override void OnRegister()
    {
        selectHeroZoomIn.AddListener(view.CameraZoomIn);
        selectHeroZoomOut.AddListener(view.CameraZoomOut);
        selectHeroDragEndSignal.AddListener(view.SelectHeroDragEnd);
        finishLoadSceneWithAllRequirementSignal.AddListener(FinishChangeScene);
        // Dispatched only after all listeners are attached, so a reply that raises any of these
        // signals reaches the view.
        finishLoadSelectHeroSceneSignal.Dispatch();
    }

    public override void OnRemove()
    {
        selectHeroZoomIn.RemoveListener(view.CameraZoomIn);
        selectHeroZoomOut.RemoveListener(view.CameraZoomOut);
        selectHeroDragEndSignal.RemoveListener(view.SelectHeroDragEnd);
        finishLoadSceneWithAllRequirementSignal.RemoveListener(FinishChangeScene);
    }

    void OnDestroy()
    {
        OnRemove();
    }

    void FinishChangeScene()
    {
        view.Init();
    }
}
