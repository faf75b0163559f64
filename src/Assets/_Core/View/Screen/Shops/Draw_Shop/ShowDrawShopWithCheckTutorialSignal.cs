/*
 * Declares a shop signal whose listeners receive one DrawShopTab value.
 */
using strange.extensions.signal.impl;
using rot.main.view;

namespace rot.main.shopsignals
{
    public class ShowDrawShopWithCheckTutorialSignal : Signal<DrawShopTab>{}
}
