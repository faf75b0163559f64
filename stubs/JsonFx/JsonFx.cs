// Stand-in for JsonFx (JSON serializer): src/ imports only the namespace (`using JsonFx.Json;`) and calls nothing in it, so this keeps the namespace and holds no API.
namespace JsonFx.Json
{
	internal static class ImportedOnly
	{
	}
}
