using System.Collections.Generic;
using drataTo.Utils.Core;
using strange.extensions.command.impl;

namespace rot.command
{
	// A model starts loading (true) or has come in (false). While a model loads, this command stays retained in
	// GameStaticData's retained list, so the battle's sequence waits for it at CheckReleaseSequenceCmd.
	public class RetainSequenceByLoadModelCmd : Command
	{
		private static readonly Dictionary<string, List<Command>> loading = new Dictionary<string, List<Command>>();

		[Inject]
		public string modelAddress { get; set; }

		[Inject]
		public bool isLoading { get; set; }

		public override void Execute()
		{
			string key = modelAddress ?? string.Empty;
			if (isLoading)
			{
				Retain();
				List<Command> holders;
				if (!loading.TryGetValue(key, out holders))
				{
					holders = new List<Command>();
					loading[key] = holders;
				}
				holders.Add(this);
				Service.Get<GameStaticData>().GetRetainCmdList().Add(this);
				return;
			}

			List<Command> done;
			if (loading.TryGetValue(key, out done))
			{
				loading.Remove(key);
				for (int i = 0; i < done.Count; i++)
					done[i].Release();
			}
		}
	}
}
