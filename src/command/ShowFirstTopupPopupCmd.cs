/*
 * Shows the first top-up popup with the injected notify parameter, but only when both the user's
 * first top-up data and GameStaticData allow it.
 */
using strange.extensions.context.api;
using strange.extensions.command.impl;

using drataTo.Utils.Core;

using rot.command;
using rot.main.datamanager;

namespace rot.command
{
    public class ShowFirstTopupPopupCmd : BaseShowPopupCmd
    {
        public ShowFirstTopupPopupCmd()
        {
        }

        [Inject]
        public ShowPopupNotifyParameter Parameter {get;set;}

        public override void Execute()
        {
            // If either check fails, the method returns before GetInstance, so no popup is fetched
            // or shown and the parameter goes unused.
            if (!Service.Get<UserData>().eventData.firstTopUpData.IsFirstTopupAvailable() || !Service.Get<GameStaticData>().IsEnableFirstTopup())
            {
                return;
            }

            FirstTopupPopup popup = (FirstTopupPopup)GetInstance<FirstTopupPopup>();
            popup.Show(Parameter);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Event/FirstTopupPopup";
        }

        protected override string GetInjectName()
        {
            return "FirstTopupPopup";
        }
    }
}
