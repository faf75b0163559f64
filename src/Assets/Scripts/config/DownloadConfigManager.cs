using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;

// After login the client asks the server for each config by name (DOWNLOAD_CONFIG), one at a time; each answer
// is mapped into the ConfigManager (OnDownloadConfigReceivedCommand), and when the last has come
// FinishDownloadConfigSignal lets the login go on. A config error stops the queue.
public class DownloadConfigManager
{
	public string curFileConfig = string.Empty;

	private readonly Queue<string> pending = new Queue<string>();
	private bool downloading;

	public DownloadConfigManager()
	{
		Service.Set(this);
	}

	public void StartDownloadConfig()
	{
		pending.Clear();
		foreach (string name in Service.Get<ConfigManager>().GetConfigNames())
		{
			pending.Enqueue(name);
		}
		downloading = true;
		RequestNext();
	}

	public void OnDownloadConfigReceive(string configName)
	{
		if (!downloading || configName != curFileConfig)
		{
			return;
		}
		RequestNext();
	}

	public void Stop()
	{
		downloading = false;
		pending.Clear();
	}

	private void RequestNext()
	{
		if (pending.Count == 0)
		{
			downloading = false;
			Service.Get<SignalManager>().finishDownloadConfigSignal.Dispatch();
			return;
		}
		curFileConfig = pending.Dequeue();
		Service.Get<SignalManager>().sendDownloadConfigRequestSignal.Dispatch(curFileConfig);
	}
}
