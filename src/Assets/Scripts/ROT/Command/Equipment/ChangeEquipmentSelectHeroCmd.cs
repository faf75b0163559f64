/*
 * Makes the injected hero collect ID the equipment manager's target hero, then dispatches the
 * change signal so listeners read the new selection.
 */
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.main.signals;
using strange.extensions.command.impl;

public class ChangeEquipmentSelectHeroCmd : Command {
    public ChangeEquipmentSelectHeroCmd() {
    }
    
    [Inject]
    public int heroCollectID { get; set; }

    [Inject]
    public OnChangeEquipmentSelectHeroSignal OnChangeEquipmentSelectHeroSignal { get; set; }

    public override void Execute() {
        Service.Get<EquipmentDataManager>().SetTargetHero(heroCollectID);
        OnChangeEquipmentSelectHeroSignal.Dispatch();
    }
}
