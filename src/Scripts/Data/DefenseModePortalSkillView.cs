/*
 * In-battle skill buttons for the portal entity tagged "p". Start counts the team members first,
 * because each button's slot is placed after the team's slots. Clicking a button looks up its DP
 * cost from the portal skill config and does nothing if the collected DP is too low. Otherwise it
 * fires the skill through the input system, deducts the DP, refreshes the DP display, records the
 * use at the current frame, and sends the use to the server.
 */
using Artemis;
using drataTo.Utils.Core;
using rot.config;
using rot.net.data;
using rot.main.model;
using rot.utils;
using UnityEngine;
using rot.main.datamanager;
using rot.main.components;

namespace rot.main.view {
    public class DefenseModePortalSkillView : strange.extensions.mediation.impl.View {

        public GameObject skillContainer;

        int sizeOfTeam;
        int portalId;
        int configId;

        // Use this for initialization
        void Start () {
            // This count must be set before InitSkillBtn because slots and input arguments are
            // offset by it.
            sizeOfTeam = Service.Get<GameStaticData>().dungeonTeamDataManager.GetListMemberData().Count;
            InitSkillBtn();
        }

        private void InitSkillBtn() {
            Entity portal = Service.Get<EntityWorld>().TagManager.GetEntity("p");
            HeroData owner = portal.GetComponent<CharacterMediatorComponent>().heroData;
            portalId = portal.Id;
            configId = owner.heroID;
            SkillButtonView[] buttons = skillContainer.GetComponentsInChildren<SkillButtonView>(true);
            for (int i = 0; i < buttons.Length; i++) {
                // Skill numbers given to the button start at 1, while the click index starts at 0.
                buttons[i].Init(owner, i + 1);
                // For example, with 4 team members, buttons 0 and 1 get slots 4 and 5.
                buttons[i].slot = sizeOfTeam + i;
                UIEventTrigger trigger = buttons[i].gameObject.AddComponent<UIEventTrigger>();
                // The handler is bound by its method name and receives the button index as its
                // parameter, so renaming On_ButtonDown breaks the binding.
                EventDelegate eventDelegate = new EventDelegate(this, "On_ButtonDown");
                eventDelegate.parameters[0].value = i;
                trigger.onClick.Add(eventDelegate);
            }
        }

        void On_ButtonDown(int index) {
            int dpCost = GetDpCost(index);
            if (!CheckEnoughDp(dpCost)) {
                return;
            }

            // Only indices 0 and 1 map to skill actions; any further button passes the DP check
            // and then does nothing.
            switch (index) {
                case 0: ActivateSkill(ActionType.INPUT_SKILL, index, dpCost); break;
                case 1: ActivateSkill(ActionType.INPUT_SKILL_2, index, dpCost); break;
            }
        }

        private void ActivateSkill(ActionType action, int index, int dp) {
            Service.Get<EntityWorld>().SystemManager.GetSystem<UniversalInputSystem>().
                                    Callback(action, new object[] { portalId, "a", sizeOfTeam + index, AccessLevel.UserAccess });
            Service.Get<TemporaryCollectedRewardData>().AddDp(-dp);
            Service.Get<SignalManager>().updateDefensePointUISignal.Dispatch();
            // The same elapsed frame count is stored locally and sent with the battle id and
            // index.
            int elapsedFrames = Service.Get<GameModeData>().RuleSystem.GetElapsedFrames(false);
            Service.Get<TemporaryCollectedRewardData>().AddSkill(portalId, elapsedFrames);
            Service.Get<SignalManager>().sendDefenseModeUseSkillSignal.Dispatch(new rot.net.model.send.SendDefenseModeUseSkill(Service.Get<GameStaticData>().battleID, index, elapsedFrames));
        }

        private bool CheckEnoughDp(int dp) {
            return Service.Get<TemporaryCollectedRewardData>().GetTotalDp() >= dp;
        }

        private int GetDpCost(int index) {
            // The config key is the hero id, an underscore and the index; hero 1001 with index 0
            // gives 1001_0.
            return Service.Get<ConfigManager>().GetDefenseMOdeConfig().GetDefenseModePortalSkillConfig(configId + "_" + index).dp;
        }
    }
}
