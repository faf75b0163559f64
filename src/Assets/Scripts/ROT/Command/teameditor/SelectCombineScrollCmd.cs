/*
 * Passes the injected collect ID to HeroCombineManager as the chosen combine scroll and does
 * nothing else.
 */
using drataTo.Utils;
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class SelectCombineScrollCmd : Command {
    public SelectCombineScrollCmd() {
    }
    
    [Inject]
	public int collectID {get; set;}

    public override void Execute() {
        Service.Get<HeroCombineManager>().SetCombineScroll(collectID);
    }
}
