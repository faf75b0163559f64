using System;
using System.Collections;
using drataTo.Utils.Core;
using rot.main;
using rot.main.datamanager;
using rot.main.view;
using rot.net;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;

namespace rot.Tests
{
	public class NetworkRoutingTests : IDisposable
	{
		// The game's own bindings (MainContext.mapBindings) without the start-up sequence.
		class BindingsOnly : MainContext
		{
			public BindingsOnly(MonoBehaviour view) : base(view) { }
			public override void Launch() { }
		}

		// The server end: answers the next extension request with the response it is given.
		class AnsweringServer : ISFSServer
		{
			public string cmd;
			public ISFSObject answer;
			public void Connect(SmartFox client) { }
			public void Disconnect(SmartFox client) { }
			public void Handle(SmartFox client, IRequest request)
			{
				if (request is ExtensionRequest)
					client.DispatchEvent(new SFSEvent(SFSEvent.EXTENSION_RESPONSE, new Hashtable { { "cmd", cmd }, { "params", answer } }));
			}
		}

		readonly AnsweringServer server = new AnsweringServer();
		readonly BindingsOnly context;

		public NetworkRoutingTests()
		{
			Engine.Reset();
			Service.Set(new GameStaticData());
			new ConfigManager();
			new PopupManager();
			// the scene's settings object (its assets blank), as the host sets it beside the connector
			((GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>("ScriptableObjectController"))).GetComponent<ScriptableObjectController>();
			SmartFox.Server = server;
			var connector = new GameObject("Connector").AddComponent<ROTConnector>();
			context = new BindingsOnly(new GameObject("main").AddComponent<ContextView>());
			// connected before the listener hears events, so that the login a connection starts stays out of these tests
			connector.Connect("127.0.0.1", 9933);
			Engine.Frame();
			context.injectionBinder.GetInstance<NetworkEventListener>();
		}

		public void Dispose()
		{
			context.OnRemove();
			SmartFox.Server = null;
		}

		void RedeemAndAnswer(string cmd, ISFSObject answer)
		{
			server.cmd = cmd;
			server.answer = answer;
			context.injectionBinder.GetInstance<SendRedeemGiftCodeSignal>().Dispatch("SPRING");
			Engine.Frame();
		}

		[Fact]
		public void RedeemGiftCodeResponseReachesItsReceiveCommandAndShowsTheRewards()
		{
			var gold = new SFSObject();
			gold.PutUtfString("type", "Gold");
			gold.PutInt("quantity", 500);
			var rewards = new SFSArray();
			rewards.AddSFSObject(gold);
			var response = new SFSObject();
			response.PutUtfString("code", "SPRING");
			response.PutSFSArray("rewards", rewards);

			RedeemAndAnswer(CmdId.REDEEM_GIFT_CODE.ToString(), response);

			var popup = context.injectionBinder.GetInstance<CollectGiftView>("CollectGiftPopup");
			Assert.True(popup.gameObject.activeSelf);
			Assert.Equal(string.Format(LocalizationText.REDEEM_REWARD_TITLE, "SPRING"), popup.title.text);
			var item = popup.table.GetComponentInChildren<ReciveGiftItemView>();
			Assert.Equal(LocalizationText.GOLD, item.lb_name.text);
			Assert.Equal(Utils.NumberFormat(500), item.lb_quantity.text);
			Assert.Null(context.injectionBinder.GetBinding<GiftCodeErrorPopup>("GiftCodeErrorPopup"));
		}

		[Fact]
		public void ErrorStatusForRedeemGiftCodeTakesItsStatusCommandToTheErrorPopup()
		{
			var status = new SFSObject();
			status.PutUtfString("sourceApi", CmdId.REDEEM_GIFT_CODE.ToString());
			status.PutUtfString("statusCode", StatusCode.INVALID_ACTION.ToString());

			RedeemAndAnswer(CmdId.NOTIFY_API_STATUS.ToString(), status);

			var popup = context.injectionBinder.GetInstance<GiftCodeErrorPopup>("GiftCodeErrorPopup");
			Assert.Equal(Localization.Get("INVALID_ACTION"), popup.lb_text.text);
			Assert.True(PopupManager.Instance.IsShown(popup));
			Assert.Null(context.injectionBinder.GetBinding<CollectGiftView>("CollectGiftPopup"));
		}
	}
}
