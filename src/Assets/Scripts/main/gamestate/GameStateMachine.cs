using UnityEngine;

namespace rot.main.gamestate
{
	// The game's top-level state: which part of the game runs now (main screens, a battle, team editing or map editing).
	public class GameStateMachine
	{
		public class State
		{
			public readonly string name;

			public State(string name)
			{
				this.name = name;
			}
		}

		public readonly State mainState = new State("Main");
		public readonly State battleArenaState = new State("BattleArena");
		public readonly State teamEditorState = new State("TeamEditor");
		public readonly State mapEditorState = new State("MapEditor");

		public State CurrentState { get; private set; }

		public void SetState(State state)
		{
			if (state == null || state == CurrentState)
			{
				return;
			}
			DLog.Log("Game state: " + (CurrentState == null ? "none" : CurrentState.name) + " -> " + state.name);
			CurrentState = state;
		}
	}
}
