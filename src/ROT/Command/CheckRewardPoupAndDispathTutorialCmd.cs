/*
 * Asks PopupNotifyManager to check pending popups for the injected scene type, passing it a
 * callback that dispatches the injected tutorial key, so the tutorial starts only from that
 * callback.
 */
using drataTo.Utils;
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class CheckRewardPoupAndDispathTutorialCmd : Command {
    public CheckRewardPoupAndDispathTutorialCmd() {
    }

    [Inject]
    public TutorialKey tutorialKey { get; set; }

    [Inject]
    public SceneType SceneType { get; set; }


    public override void Execute() {
        Service.Get<PopupNotifyManager>().Check(this.SceneType, new EventDelegate(() => {
            DispatchKey();
        }));
    }

    void DispatchKey() {
        Service.Get<TutorialManager>().Dispatch(tutorialKey);
    }
}
