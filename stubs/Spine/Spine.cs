// Stand-in for the Spine runtime for Unity (skeletal animation): src/ imports only the namespace (`using spine.unity;`) and calls nothing in it, so this keeps the namespace and holds no API.
namespace spine.unity
{
	internal static class ImportedOnly
	{
	}
}
