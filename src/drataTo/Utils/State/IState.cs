namespace drataTo.Utils.State
{
	// A state that a StateMachine can be in; the state classes themselves are the identity of the state.
	public interface IState
	{
	}
}
