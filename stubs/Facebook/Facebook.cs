// Stand-in for the Facebook SDK for Unity (its MiniJSON helper): src/ imports only the namespace (`using Facebook.MiniJSON;`) and calls nothing in it, so this keeps the namespace and holds no API.
namespace Facebook.MiniJSON
{
	internal static class ImportedOnly
	{
	}
}
