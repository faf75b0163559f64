// Stand-in for StrangeIoC: the remaining namespaces that the game's files import.
namespace strange.extensions.pool.api
{
	public interface IPoolable
	{
		void Restore();
	}
}

namespace strange.extensions.dispatcher.eventdispatcher.api
{
	// Imported by a few signal files; nothing in the game dispatches events through it.
	public interface IEventDispatcher
	{
	}
}

namespace strange.extensions.internalSignal.api
{
	// Imported by one view; nothing in the game uses a type from it.
	public interface IInternalSignal
	{
	}
}
