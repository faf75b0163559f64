/*
 * On cast, deactivates every active CC routine on the entity that is not flagged as a positive
 * buff, then attaches the remove-debuff body effect. It has no update or exit work of its own.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.components;
using rot.main.skill.timingEvent;

namespace rot.main.skill
{
    public class RemoveDebuffSkill : CCRoutine
    {
        public RemoveDebuffSkill(Artemis.Entity caster, Artemis.Entity self,
            float effectParameter, float duration, params ITimingEvent[] events)
            : base(caster, self, effectParameter, duration, StackType.NonStackRemoveOther, typeof(RemoveDebuffSkill), true, events)
        {
            if (isResisted)
            {
                return;
            }

            AttackComponent atkC = self.GetComponent<AttackComponent>();
            // Walks backwards so the indices still to be visited stay valid if deactivating an
            // entry removes it from the list.
            for (int i = atkC.activeCCList.Count - 1; i >= 0; i--)
            {
                if (!atkC.activeCCList[i].isPositiveBuff)
                {
                    atkC.activeCCList[i].IsActive = false;
                }
            }

            DLog.Log("remove debuff skill!");
            AttachEffect(Service.Get<EffectPathManager>().data.effects[(int)EffectEnum.REMOVE_DEBUFF], StatusEffectLayer.Body);

        }

        protected override CharacterStatus GetCharacterStatus()
        {
            return CharacterStatus.Remove_debuff;
        }
    }
}
