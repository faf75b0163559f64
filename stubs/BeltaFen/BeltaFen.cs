// Stand-in for the BeltaFen Unity plug-in: src/ imports only the namespace (`using Com.BeltaFen.Unity;`) and calls nothing in it, so this keeps the namespace and holds no API.
namespace Com.BeltaFen.Unity
{
	internal static class ImportedOnly
	{
	}
}
