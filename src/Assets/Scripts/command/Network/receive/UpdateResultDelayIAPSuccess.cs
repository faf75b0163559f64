using Sfs2X.Entities.Data;

namespace rot.command
{
	// What the server reports for a purchase whose delivery it confirmed later (DELAYED_IAP_SUCCESS):
	// the player's gem count after it, the rewards given, and which purchase it was.
	public class UpdateResultDelayIAPSuccess
	{
		public string sku;
		public string receiptId;
		public string developerPayload;
		public int currentGem;
		public ISFSArray result;
	}
}
