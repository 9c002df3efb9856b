using System;
using System.Collections.Generic;

namespace CfmShared.StateMachine
{
    /// <summary>
    /// Holds a fixed set of states and the shared data they work on; the current state handles
    /// the calls and changes the state by tag.
    /// </summary>
    public class CfmStateController<TTag, TState, TData> where TState : CfmState<TTag>
    {
        private readonly TState[] states;

        public TData Data { get; private set; }

        public TState CurrentState { get; private set; }

        public TTag CurrentStateTag
        {
            get { return CurrentState.StateTag; }
        }

        public CfmStateController(TState[] states, TTag initialState, TData data)
        {
            this.states = states;
            Data = data;
            CurrentState = Find(initialState);
        }

        public virtual void ChangeState(TTag newState)
        {
            CurrentState = Find(newState);
        }

        private TState Find(TTag stateTag)
        {
            TState state = Array.Find(states, s => EqualityComparer<TTag>.Default.Equals(s.StateTag, stateTag));
            if (state == null) throw new ArgumentException("No state with tag " + stateTag, "stateTag");
            return state;
        }
    }
}
