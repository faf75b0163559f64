using drataTo.Utils.State;

namespace rot.main.characterstate.state
{
	public class IdleState : IState
	{
	}
}
