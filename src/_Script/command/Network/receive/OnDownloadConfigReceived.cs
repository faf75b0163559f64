/*
 * Applies one config file downloaded from the server. Execute dispatches a progress-bar update,
 * then builds a private Job and calls its Run directly, so all of the work happens inside Execute.
 * The Job unpacks the response and turns the Base64 gzip content into UTF-8 text for the
 * ConfigManager. It stores the content in PlayerPrefsX under the config name, then reports that
 * name to the DownloadConfigManager while holding a lock on that manager.
 */
using rot.main.datamanager;
using Sfs2X.Entities.Data;
using System;
using System.Text;
using rot.dataManager;
using ICSharpCode.SharpZipLib.GZip;

public class OnDownloadConfigReceivedCommand : ExtensionResponseBaseCommand
{
	public override void Execute ()
	{
		ProcessAsync ();
	}

    private void ProcessSync()
    {      
    }

    private void ProcessAsync()
    {
		Service.Get<SignalManager>().updateDownloadAssetProgressBarSignal.Dispatch();
        new Job(packageProcessing, param).Run();
    }

    private class Job
    {
        private ISFSObject param;
        private NetworkPackageProcessing packageProcessing;

        public Job(NetworkPackageProcessing packageProcessing, ISFSObject param)
        {
            this.param = param;
            this.packageProcessing = packageProcessing;
        }

        public void Run()
        {
            LoadConfig();
        }

        private void LoadConfig()
        {
            RecDownloadConfig data = null;
            data = this.packageProcessing.processReceivedPackage<RecDownloadConfig>(param);

            if (IsNewConfig(data.configName, data.configContent))
            {
                byte[] contentBytein = Convert.FromBase64String(data.configContent);
                string content = Encoding.UTF8.GetString(Utils.GzipDecompress(contentBytein));
                Service.Get<ConfigManager>().MapValue(data.configName, content);
                // The still-encoded Base64 string is what gets stored, not the decoded text, so
                // anything reading this preference must decode and decompress it again.
                PlayerPrefsX.SetString(data.configName, data.configContent);
            }

            DownloadConfigManager configManager = Service.Get<DownloadConfigManager>();
            lock (configManager)
            {
                configManager.OnDownloadConfigReceive(data.configName);
            }
        }

        private bool IsNewConfig(string key, string content)
        {
            return true;
        }
    }
}
