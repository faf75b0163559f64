// Stand-in for Google Play Games plug-in for Unity (sign-in): src/ imports only the namespace (`using GooglePlayGames;`) and calls nothing in it, so this keeps the namespace and holds no API.
namespace GooglePlayGames
{
	internal static class ImportedOnly
	{
	}
}
