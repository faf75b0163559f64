/*
 * Declares a shop signal whose listeners receive a single EventDelegate.
 */
using strange.extensions.signal.impl;
using rot.main.controller.command;
using Sfs2X.Entities.Data;
using rot.common.controls;

namespace rot.main.shopsignals
{
    public class ShowGemShopPopupSignal : Signal<EventDelegate>{}
}
