/*
 * Wires the guild home-town view to guild signals. Scene-ready triggers view initialisation,
 * guild-info edits refresh the flag, promotions seen by either the master or a member refresh
 * data, level-ups seen by either side refresh the hall, a re-show signal shows the view and
 * check-in success updates its status. Registration also announces that the home town has finished
 * loading. OnDestroy runs OnRemove, so every listener added here is removed when the object is
 * destroyed.
 */
using strange.extensions.mediation.impl;
using rot.battle.datamanager.gameEvent.signals;
using rot.main.view;
using UnityEngine;
using rot.main.datamanager;
using rot.main.signals;

namespace rot.main.guild
{
    public class GuildHomeTownMediator : Mediator
    {
        [Inject]
        public GuildHomeTownView view { get; set; }

        [Inject]
        public FinishLoadGuildHomeTownSignal finishLoadGuildHomeTownSignal { get; set; }

        [Inject]
        public FinishLoadSceneWithAllRequirementSignal finishLoadSceneWithAllRequirementSignal { get; set; }

		[Inject]
		public GmOnEditGuildInfoSignal gmOnEditGuildInfoSignal { get; set; }

		[Inject]
		public GmOnPromoteGuildMemberSuccessSignal gmOnPromoteGuildMemberSuccessSignal { get; set; }

		[Inject]
		public MemberOnPromoteGuildMemberSuccessSignal memberOnPromoteGuildMemberSuccessSignal { get; set; }

		[Inject]
		public GmOnGuildLevelUpSignal gmOnGuildLevelUpSignal { get; set; }
		
		[Inject]
		public MemberOnGuildLevelUpSignal memberOnGuildLevelUpSignal { get; set; }

		[Inject]
		public ReShowGuildInnPopupSignal reshowSignal { get; set; }

        [Inject]
        public OnCheckInGuildSuccessSignal onCheckInGuildSuccessSignal { get; set; }

        public override void OnRegister()
        {
            finishLoadSceneWithAllRequirementSignal.AddListener(view.Init);
			gmOnEditGuildInfoSignal.AddListener(view.UpdateGuildFlag);
			gmOnPromoteGuildMemberSuccessSignal.AddListener(view.UpdateData);
			memberOnPromoteGuildMemberSuccessSignal.AddListener(view.UpdateData);
			gmOnGuildLevelUpSignal.AddListener(view.UpdateGuildHall);
			memberOnGuildLevelUpSignal.AddListener(view.UpdateGuildHall);

			// Fired mid-registration: the six listeners above are already attached when it fires,
			// while the re-show and check-in listeners below are not yet.
			finishLoadGuildHomeTownSignal.Dispatch ();

			reshowSignal.AddListener(view.Show);
            onCheckInGuildSuccessSignal.AddListener(view.UpdateCheckInStatus);
        }

        /// <summary>
        /// Removes each of the eight listeners added in OnRegister; any new subscription there
        /// needs a matching removal here.
        /// </summary>
        public override void OnRemove()
        {
            finishLoadSceneWithAllRequirementSignal.RemoveListener(view.Init);
			gmOnEditGuildInfoSignal.RemoveListener(view.UpdateGuildFlag);
			gmOnPromoteGuildMemberSuccessSignal.RemoveListener(view.UpdateData);
			memberOnPromoteGuildMemberSuccessSignal.RemoveListener(view.UpdateData);
			gmOnGuildLevelUpSignal.RemoveListener(view.UpdateGuildHall);
			memberOnGuildLevelUpSignal.RemoveListener(view.UpdateGuildHall);
			reshowSignal.RemoveListener(view.Show);
            onCheckInGuildSuccessSignal.RemoveListener(view.UpdateCheckInStatus);
        }

        void OnDestroy()
        {
            OnRemove();
        }
    }
}
