/*
 * A mediator for MoveParticlesOnPathView that receives the view and the hero equip and unequip
 * signals by injection. Play takes an ISFSObject payload, ignores it, and starts the view's path
 * animation.
 */
using rot.main.view;
using rot.utils;
using Sfs2X.Entities.Data;

namespace rot.main.mediator
{
    public class MoveParticleOnPathMediator : strange.extensions.mediation.impl.Mediator
    {
        [Inject]
        public MoveParticlesOnPathView view { get; set; }

        [Inject]
        public OnHeroEquipItemSignal equipSignal {
            get;
            set;
        }

        [Inject]
        public OnHeroUnequipItemReceivedSignal unequipSignal {
            get;
            set;
        }
        public override void OnRegister() {            
        }

        public override void OnRemove() {
        }      

        /// <summary>
        /// Routes destruction through OnRemove.
        /// </summary>
        void OnDestroy() {
            OnRemove();
        }

        void Play(ISFSObject obj) {
            view.Play();
        }
    }
}
