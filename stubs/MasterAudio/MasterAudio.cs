// Stand-in for Dark Tonic's Master Audio (Unity audio plug-in): src/ imports only the namespace (`using DarkTonic.MasterAudio;`) and calls nothing in it, so this keeps the namespace and holds no API.
namespace DarkTonic.MasterAudio
{
	internal static class ImportedOnly
	{
	}
}
