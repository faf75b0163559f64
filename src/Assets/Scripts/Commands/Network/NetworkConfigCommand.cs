/*
 * Sets up packet processing with XOR encryption and decryption and two checksum handlers,
 * salt-prepend added before MD5. It then registers the configured instance in the Service locator
 * for code that is not injected.
 */
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class NetworkConfigCommand : Command
{
    [Inject] public NetworkPackageProcessing packageProcessing { get; set; }

    public override void Execute()
    {
        packageProcessing.addEncryptHandler<XORCryptoProcessing>();
        packageProcessing.addChecksumHandler<PrependSaltChecksumProcessing>();
        packageProcessing.addChecksumHandler<MD5ChecksumProcessing>();
        packageProcessing.addDecryptHandler<XORCryptoProcessing>();

        Service.Set(packageProcessing);
    }
}
