namespace core.drataTo.Network
{
	// The server's verdict on a store purchase: which purchase (its developer payload) and, when refused, why.
	public class RecPurchaseValidationResult
	{
		public string developerPayload;
		public StatusCode statusCode;
		public bool success;

		public RecPurchaseValidationResult(string developerPayload)
		{
			this.developerPayload = developerPayload;
			this.success = true;
		}

		public RecPurchaseValidationResult(string developerPayload, StatusCode statusCode)
		{
			this.developerPayload = developerPayload;
			this.statusCode = statusCode;
			this.success = false;
		}
	}
}
