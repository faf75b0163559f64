// Stand-in for the Android in-app billing plug-in's Purchase record (a store receipt): billing here answers unpaid, so no store ever hands one out; it only carries the receipt's fields.
public class Purchase
{
	public string ItemType { get; set; }
	public string OrderId { get; set; }
	public string PackageName { get; set; }
	public string Sku { get; set; }
	public string PurchaseTime { get; set; }
	public int PurchaseState { get; set; }
	public string DeveloperPayload { get; set; }
	public string Token { get; set; }
	public string OriginalJson { get; set; }
	public string Signature { get; set; }
}
