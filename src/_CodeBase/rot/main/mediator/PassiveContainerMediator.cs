/*
 * Relays passive-skill attach and remove signals to the passive container view, which filters them
 * by the entity it shows. Listeners are added on registration and removed both in OnRemove and
 * when Unity destroys the object.
 */
using rot.main.view;
using rot.main.signals;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class PassiveContainerMediator : Mediator
    {
        /*******************
         *
         * PUBLIC
         * = = = = */
        [Inject]
        public PassiveContainerView view {get; set;}
		[Inject]
		public OnAttachPassiveSignal onAttachPassiveSignal{get;set;}

		[Inject]
		public OnRemovePassiveSignal onRemovePassiveSignal{get;set;}

        /*******************
         *
         * METHODS
         * = = = = =  */
        #region implemented abstract members of Mediator

        public override void OnRegister()
        {
			onAttachPassiveSignal.AddListener(OnAttachPassive);
			onRemovePassiveSignal.AddListener(OnRemovePassive);
        }

        public override void OnRemove()
        {
			onAttachPassiveSignal.RemoveListener(OnAttachPassive);
			onRemovePassiveSignal.RemoveListener(OnRemovePassive);
		}

		/// <summary>
		/// Unity calls this when the GameObject is destroyed, and routing it to OnRemove detaches
		/// both listeners so the signals stop reaching a destroyed view.
		/// </summary>
		void OnDestroy()
		{
			OnRemove();
		}

		void OnAttachPassive(OnAttachPassiveParameters param)
		{
			view.OnAttachPassive(param);
		}

		void OnRemovePassive(OnRemovePassiveParameters param)
		{
			view.OnRemovePassive(param);
		}
		#endregion
	}
}
