/*
 * Shows the portrait, quality frame and level of the hero behind one entity. Depending on the
 * inspector type, that entity is the main character or the entity tagged "p" in the tag manager.
 * Init resolves that entity id once and draws it. After a swap the same id is redrawn at end of
 * frame and a metric achievement signal is sent.
 */
using System.Collections;
using System.Collections.Generic;
using Artemis;
using drataTo.Utils;
using rot.main.datamanager;
using UnityEngine;

namespace rot.main.view
{
    public class LeaderAvatarView : strange.extensions.mediation.impl.View
    {
        /*******************************
         *
         * EXPOSED TO INSPECTOR
         * = = = = = = = = = = = = = = */
        public TargetType type;

        public UISprite icon;
        public UISprite bg_quality;
        public UILabel level;

        /****************************
         *
         * PRIVATE
         * = = = = = = = = = = = = = */
        private int targetID;

        /*******************************
         *
         * PUBLIC
         *
         *******************************/
        public void Init()
        {
            // The id is fixed here, and later updates reuse it rather than looking the entity up
            // again.
            switch (type)
            {
                case TargetType.Leader:
                    targetID = Artemis.System.EntitySystem.BlackBoard.GetEntry<Artemis.Entity>("MainCharacter").Id;
                    break;
                case TargetType.Portal:
                    targetID = Core.Service.Get<EntityWorld>().TagManager.GetEntity("p").Id;
                    break;
            }

            UpdateAvatar(targetID);
        }

        public IEnumerator UpdateSwapInfo(bool val)
        {
            // Reading is deferred to end of frame, so hero data changed earlier in this frame is
            // already in place.
            yield return new WaitForEndOfFrame();

            UpdateAvatar(targetID);

            Core.Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData(39, 1));
        }

        /// <summary>
        /// Hero data comes from the entity's CharacterMediatorComponent; the level label is the
        /// localized prefix, a dot and the level number.
        /// </summary>
        private void UpdateAvatar(int id)
        {
			var hero = Core.Service.Get<EntityWorld>().GetEntity(id).GetComponent<rot.main.components.CharacterMediatorComponent>().heroData;

            level.text = LocalizationText.LV + "." + hero.lv;
            icon.spriteName = Utils.GetHeroIcon(hero.HeroAdvanceStats, icon);
            bg_quality.spriteName = Utils.GetHeroQualityBg(hero.HeroAdvanceStats.grade);
        }

        public enum TargetType
        {
            Leader,
            Portal,
        }
    }
}
