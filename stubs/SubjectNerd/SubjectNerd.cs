// Stand-in for SubjectNerd's Unity editor utilities (reorderable inspector lists): src/ imports only the namespace (`using SubjectNerd.Utilities;`) and calls nothing in it, so this keeps the namespace and holds no API.
namespace SubjectNerd.Utilities
{
	internal static class ImportedOnly
	{
	}
}
