/*
 * Chooses which of four panels a mine slot shows. Awake gives every sub-view the inspector-set
 * mineId, so their Show calls read the right mine. OnEnable and UpdateData pick the panel from the
 * unlock state and the cave status.
 */
using UnityEngine;
using rot.main.view;
using rot.main.datamanager;
using drataTo.Utils.Core;
using rot.dataManager.offlineMode;
using rot.dataManager;
using strange.extensions.mediation.impl;

namespace rot.main.view
{
    public class MyMineView : View
    {
        public int mineId;
        public MyMineProducedView producedView;
        public MyMineAvailableView availableView;
        public MyMineLockView lockView;
        public MyMineClaimRewardView claimRewardView;

        private void Awake()
        {
            producedView.Init(mineId);
            availableView.Init(mineId);
            lockView.Init(mineId);
            claimRewardView.Init(mineId);
        }

        private void OnEnable()
        {
            UpdateData();
        }

        public void UpdateData()
        {
            // All four panels are hidden first, so exactly one is visible after the branch below.
            lockView.Hide();
            producedView.Hide();
            availableView.Hide();
            claimRewardView.Hide();
            bool isUnlock = Service.Get<OfflineModeDataManager>().IsUnlockMine(mineId);
            // A locked mine shows the VIP notice. An unlocked mine with no cave shows the begin
            // panel, a COMPLETE cave shows the claim panel, and any other status shows the
            // production panel.
            if (!isUnlock)
            {
                lockView.Show();
            }
            else
            {
                GoldCave caveInfo = Service.Get<OfflineModeDataManager>().GetGoldCaveWithMineId(mineId);
                if (caveInfo == null) {
                    availableView.Show();
                }
                else if (caveInfo.caveStatus == CaveStatus.COMPLETE)
                {
                    claimRewardView.Show();
                }
                else
                {
                    producedView.Show();
                }
            }
        }
    }
}
