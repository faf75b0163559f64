/*
 * Declares a shop signal that dispatches one RecPurchaseValidationResult to its listeners.
 */
using strange.extensions.signal.impl;
using core.drataTo.Network;

namespace rot.main.shopsignals
{
    public class OnIAPValidationFailSignal : Signal<RecPurchaseValidationResult> {}
}
