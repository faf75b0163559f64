// Stand-in for MonsterLove's StateMachine for Unity: src/ imports only the namespace (`using MonsterLove.StateMachine;`) and calls nothing in it, so this keeps the namespace and holds no API.
namespace MonsterLove.StateMachine
{
	internal static class ImportedOnly
	{
	}
}
