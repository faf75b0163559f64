/*
 * Declares a signal that carries an EquipmentRankupResultParameter from rot.config.
 */
using strange.extensions.signal.impl;
using rot.config;

namespace rot.main.signals
{
    public class ShowEquipmentRankupResultPopupSignal : Signal<EquipmentRankupResultParameter> { }
}
