// Stand-in for the DragonBones runtime for Unity (skeletal animation): src/ imports only the namespaces (`using dragonBones;` and `using dragonBones.unity;`) and calls nothing in them, so this keeps the namespaces and holds no API.
namespace dragonBones
{
	internal static class ImportedOnly
	{
	}
}

namespace dragonBones.unity
{
	internal static class ImportedOnly
	{
	}
}
