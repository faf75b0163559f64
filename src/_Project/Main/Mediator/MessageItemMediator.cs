/*
 * Routes a message item's click into the read flow. OnRegister subscribes ReadMessage to the
 * view's click signal, and OnRemove (also run from OnDestroy) unsubscribes it. Each click
 * dispatches the block-input signal before the read signal carrying the message id.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using drataTo.Utils;
using rot.net.model;
using rot.config;
using rot.utils;
using rot.main.signals;
using rot.main.datamanager;
using rot.main.view;

namespace rot.main.mediator
{
	public class MessageItemMediator : Mediator
	{
		[Inject]
		public MessageItemView view { get; set;}
		[Inject]
		public SendReadMessageSignal readMessageSignal { get; set; }
		[Inject]
		public ShowBlockInputPopupSignal blockInputSignal {get; set;}

		public override void OnRegister()
		{
			this.view.clickSignal.AddListener(ReadMessage);
		}

		public override void OnRemove()
		{
			this.view.clickSignal.RemoveListener(ReadMessage);
		}

		void OnDestroy()
		{
			OnRemove();
		}

		void ReadMessage(int messID)
		{
			// The block-input signal carries an empty delegate.
			blockInputSignal.Dispatch(new EventDelegate());
			readMessageSignal.Dispatch(messID);
		}
	}
}
