/*
 * Makes the target's own attacks miss at random while the CC lasts. The constructor attaches a
 * head effect and subscribes OnHit to the target's attack-hit event. OnExit removes that
 * subscription before the base exit, so the handler does not outlive the CC. Resistance uses
 * immunity or a CC-resistance roll, and a resisted CC skips both the subscription and its removal.
 */
using UnityEngine;
using rot.main.skill.timingEvent;
using rot.main.components;
using static rot.utils.Tools;
using rot.main.characterstate.state;
using rot.data.skilldata;
using rot.effectEditor;
using nFury.Utils.Core;
using rot.main.gameEvent;
using rot.main.enviromentloop;

namespace rot.main.skill
{
    public class BlindSkill : CCRoutine
    {
        private float blindChance;
        public BlindSkill(Artemis.Entity caster, Artemis.Entity self, float effectParameter, float duration, params ITimingEvent[] events)
                                : base(caster, self, effectParameter, duration, StackType.NonStackRemoveOther, typeof(BlindSkill), false, events)
        {
            if (isResisted) return;
            // Chance in [0, 1] that each hit is turned into a dodge.
            blindChance = effectParameter;

            //view effect
            var path = Service.Get<EffectPathManager>().data.effects[52];
            AttachEffect(path, StatusEffectLayer.FollowHead, true);

            //subscribe on attack
            Service.Get<EventManagerSystem>().SubscribeEvent(GameEvent.SelfAsCaster_AtkHitATarget, self, OnHit);
        }

        //miss chance.
        public void OnHit(DamageInfo damageInfo)
        {
            // Rolled once per hit. A blindChance of 0.25 flags about a quarter of the target's
            // hits as dodged.
            if (rot.utils.Tools.Random.RangeFloat(0f, 1f) < blindChance)
            {
                damageInfo.dodgeFlag = true;
            }
        }

        public override void OnExit()
        {
            if (isResisted) return;
            Service.Get<EventManagerSystem>().UnsubscribeEvent(GameEvent.SelfAsCaster_AtkHitATarget, self, OnHit);
            base.OnExit();
        }

        /// <summary>
        /// Resisted when the target is immune, or when a roll in [0, 1) is below ccResistance.
        /// </summary>
        public override bool IsResisted()
        {
            HealthComponent hComp = self.GetComponent<HealthComponent>();
            if (hComp.Immunity ||
                rot.utils.Tools.Random.RangeFloat(0f, 1f) < hComp.ccResistance)
            {
                return true;
            }
            return false;
        }

        protected override CharacterStatus GetCharacterStatus()
        {
            return CharacterStatus.Blind;
        }
    }
}
