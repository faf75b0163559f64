/*
 * Mediator for the popup that offers a revive after a lost dungeon or daily-boss battle.
 * OnRegister wires the view's continue and close buttons and hides the popup when a result popup
 * or a leader revive is signalled. OnRemove, also run from OnDestroy, detaches each of these
 * listeners. Continue checks the revive count against the VIP retry limit before it sends a revive
 * request for the current mode, and Close finishes that battle as a loss.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using rot.net.model.send;
using UnityEngine;

namespace rot.main.mediator
{
    public class ReviveSelectionMediator : strange.extensions.mediation.impl.Mediator
    {
        [Inject] public ReviveSelectionView view { set; get; }

        [Inject] public PopupReviveSignal loseSignal { set; get; }

        [Inject] public PopupResultSignal resultSignal { set; get; }

        [Inject] public ReviveLeaderSignal reviveSignal { set; get; }

        public override void OnRegister()
        {
            view.continueBtn.clickSignal.AddListener(Continue);
            view.closeBtn.clickSignal.AddListener(Close);

            resultSignal.AddListener(Hide);
            reviveSignal.AddListener(Hide);

            view.Init();
        }
        public override void OnRemove()
        {
            view.continueBtn.clickSignal.RemoveListener(Continue);
            view.closeBtn.clickSignal.RemoveListener(Close);

            resultSignal.RemoveListener(Hide);
            reviveSignal.RemoveListener(Hide);
        }

        void OnDestroy()
        {
            OnRemove();
        }

        private void Continue()
        {
            // Built before the check but dispatched only when the limit is reached.
            var error = new ErrorPopupParameter(LocalizationText.DUNGEON_REVIVE_MAX, LocalizationText.OK_UPCASE, null, ErrorPopupPriority.DEFAULT);
            var dungeon = Service.Get<DungeonData>();
            // With a limit of 3, reviveTimes 0 to 2 send a revive and 3 or more show the error.
            if (dungeon.reviveTimes >= Service.Get<UserData>().vipPrivileges.maxDungeonRetryTime)
            {
                Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(error);
            }
            else
            {
                var mode = Service.Get<GameModeData>().CurrentMode;
                // Modes other than DUNGEON and DAILY match no case, so nothing is sent.
                switch (mode)
                {
                    case GameMode.DUNGEON: Service.Get<SignalManager>().sendScenarioReviveSignal.Dispatch(Service.Get<GameStaticData>().battleID); break;
                    case GameMode.DAILY: Service.Get<SignalManager>().sendDailyBossReviveSignal.Dispatch(new SendDailyBossRevive(Service.Get<GameStaticData>().battleID)); break;
                }
            }
        }

        private void Close()
        {
            var mode = Service.Get<GameModeData>().CurrentMode;
            // Passing false finishes the battle as a loss; other modes match no case and nothing
            // is dispatched.
            switch (mode)
            {
                case GameMode.DUNGEON: Service.Get<SignalManager>().finishDungeonBattleSignal.Dispatch(false); break;
                case GameMode.DAILY: Service.Get<SignalManager>().finishDailyBattleSignal.Dispatch(false); break;
            }
        }
        private void Show()
        {
            // Unity's bool check on this is false once the component is destroyed, so a late
            // signal leaves a destroyed GameObject alone.
            if (this)
            {
                gameObject.SetActive(true);
                view.Show();
            }
        }
        private void Hide()
        {
            if (this)
                gameObject.SetActive(false);
        }
    }
}
