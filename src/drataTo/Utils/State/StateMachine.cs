using System;
using System.Collections.Generic;

namespace drataTo.Utils.State
{
	// Holds the current state and the legal transitions between state types.
	// SetLegalTransition<T>() makes T a legal first state; SetLegalTransition<TFrom, TTo>() a legal move.
	public class StateMachine
	{
		private readonly HashSet<Type> legalFirstStates = new HashSet<Type>();
		private readonly Dictionary<Type, HashSet<Type>> legalTransitions = new Dictionary<Type, HashSet<Type>>();

		public IState CurrentState { get; private set; }

		public void SetLegalTransition<TTo>() where TTo : IState
		{
			legalFirstStates.Add(typeof(TTo));
		}

		public void SetLegalTransition<TFrom, TTo>() where TFrom : IState where TTo : IState
		{
			HashSet<Type> to;
			if (!legalTransitions.TryGetValue(typeof(TFrom), out to))
			{
				to = new HashSet<Type>();
				legalTransitions[typeof(TFrom)] = to;
			}
			to.Add(typeof(TTo));
		}

		public bool IsLegalTransition(IState state)
		{
			if (state == null)
			{
				return false;
			}
			if (CurrentState == null)
			{
				return legalFirstStates.Contains(state.GetType());
			}
			HashSet<Type> to;
			return legalTransitions.TryGetValue(CurrentState.GetType(), out to) && to.Contains(state.GetType());
		}

		public bool SetState(IState state)
		{
			if (!IsLegalTransition(state))
			{
				return false;
			}
			CurrentState = state;
			return true;
		}
	}
}
