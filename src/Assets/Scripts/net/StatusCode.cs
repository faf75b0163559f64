// Status codes the server reports in NOTIFY_API_STATUS for a failed request (read by name from "statusCode").
public enum StatusCode
{
	NO_INVENTORY_HERO_FOUND,
	UNUSABLE_MATE,
	WRONG_CONFIGURATION_DATA,
	INVALID_ACTION,
}
