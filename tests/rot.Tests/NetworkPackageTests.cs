using Sfs2X.Entities.Data;
using Xunit;

namespace rot.Tests
{
	public class NetworkPackageTests
	{
		static NetworkPackageProcessing ConfiguredAsTheGameDoes()
		{
			var processing = new NetworkPackageProcessing();
			new NetworkConfigCommand { packageProcessing = processing }.Execute();
			return processing;
		}

		static ISFSObject AcrossTheWire(ISFSObject package)
		{
			return SFSObject.NewFromJsonData(package.ToJson());
		}

		[Fact]
		public void SendModelValuesComeBackThroughTheMatchingReceiveModel()
		{
			var processing = ConfiguredAsTheGameDoes();
			var request = new SendDownloadConfig(CmdId.DOWNLOAD_CONFIG, "HeroConfig");

			ISFSObject package = AcrossTheWire(processing.processSentPackage(request.GetParams()));
			Assert.NotEqual("HeroConfig", package.GetUtfString("configName"));
			RecDownloadConfig received = processing.processReceivedPackage<RecDownloadConfig>(package);

			Assert.Equal("HeroConfig", received.configName);
		}

		[Fact]
		public void PackageWhoseChecksumDoesNotMatchIsRefused()
		{
			var processing = ConfiguredAsTheGameDoes();
			ISFSObject package = processing.processSentPackage(new SendDownloadConfig(CmdId.DOWNLOAD_CONFIG, "HeroConfig").GetParams());
			package.PutUtfString("checksum", "0");

			Assert.Throws<MD5ChecksumException>(() => processing.processReceivedPackage<RecDownloadConfig>(package));
		}
	}
}
