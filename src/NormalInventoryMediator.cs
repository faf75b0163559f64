/*
 * Strange mediator for the normal inventory that adds no logic of its own. GetView hands the
 * injected NormalInventoryView to AbsHeroAndItemInventoryMediator.
 */
using strange.extensions.mediation.impl;

namespace rot.main.view
{
    using strange.extensions.mediation.impl;

    public class NormalInventoryMediator : AbsHeroAndItemInventoryMediator
    {

        [Inject]
        public NormalInventoryView view { get; set; }
        protected override NormalInventoryView GetView()
        {
            return view;
        }

    }
}
