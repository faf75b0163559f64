// Stand-in for Hutong Games' PlayMaker (visual state machines for Unity): src/ imports only the namespace (`using HutongGames.PlayMaker;`) and calls nothing in it, so this keeps the namespace and holds no API.
namespace HutongGames.PlayMaker
{
	internal static class ImportedOnly
	{
	}
}
