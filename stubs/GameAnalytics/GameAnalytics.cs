// Stand-in for the GameAnalytics SDK for Unity (analytics): src/ imports only the namespace (`using GameAnalyticsSDK;`) and calls nothing in it, so this keeps the namespace and holds no API.
namespace GameAnalyticsSDK
{
	internal static class ImportedOnly
	{
	}
}
