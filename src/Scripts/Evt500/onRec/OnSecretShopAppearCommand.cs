/*
 * Handles the secret shop appearing. The whole packet is mapped onto SecretShopData, the product
 * list in ShopGeneralData is updated from it, and only then is the shop marked as appeared through
 * SecretShopAppearData.
 */
using drataTo.Utils.Core;
using rot.net;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UtilsLib.Logic;
using LitJson2;

namespace rot.command.Network.receive {

	public class OnSecretShopAppearCommand : Command
	{
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            SecretShopData data = JsonMapper.ToObject<SecretShopData>(ISFSObjectSerializer.ToJson(obj));
            GameLog.NetworkPacketLog(CmdId.SECRET_SHOP_APPEAR.ToString(), obj);
            Service.Get<ShopGeneralData>().UpdateSecretShopProductList(data);
            Service.Get<SecretShopAppearData>().SetSecretShopAppear();
        }
    }
}
