using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.signals;

namespace rot.main.datamanager
{
	// Keeps count of the requests still waiting for the server (by command id, or by one of the keys below
	// for the steps that are not a single request) and shows the waiting popup while any of them is out.
	public class WaitResponseManager
	{
		public const string LOGIN = "LOGIN";
		public const string BUY_IAP = "BUY_IAP";
		public const string BINDING_SOCIAL = "BINDING_SOCIAL";
		public const string LOAD_GAME_CONSTANT = "LOAD_GAME_CONSTANT";
		public const string INIT_MAIN_CONTEXT = "INIT_MAIN_CONTEXT";

		// seconds a request may take before the waiting popup shows
		private const float SHOW_POPUP_DELAY = 1f;

		[Inject]
		public ShowWaitingResponsePopupSignal showWaitingResponsePopupSignal { get; set; }

		private readonly Dictionary<string, int> waiting = new Dictionary<string, int>();

		[PostConstruct]
		public void Register()
		{
			Service.Set<WaitResponseManager>(this);
		}

		public void OnSendRequest(string key)
		{
			bool wasIdle = waiting.Count == 0;
			int count;
			waiting.TryGetValue(key, out count);
			waiting[key] = count + 1;
			if (wasIdle && showWaitingResponsePopupSignal != null)
			{
				showWaitingResponsePopupSignal.Dispatch(true, SHOW_POPUP_DELAY);
			}
		}

		public void OnServerResponse(string key)
		{
			int count;
			if (!waiting.TryGetValue(key, out count))
			{
				return;
			}
			if (count > 1)
			{
				waiting[key] = count - 1;
				return;
			}
			waiting.Remove(key);
			if (waiting.Count == 0 && showWaitingResponsePopupSignal != null)
			{
				showWaitingResponsePopupSignal.Dispatch(false, 0f);
			}
		}
	}
}
