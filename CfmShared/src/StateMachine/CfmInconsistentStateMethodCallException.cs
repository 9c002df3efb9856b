using System;
using System.Runtime.Serialization;

namespace CfmShared.StateMachine
{
    /// <summary>
    /// Thrown when a state is asked to do something it does not allow.
    /// </summary>
    [Serializable]
    public class CfmInconsistentStateMethodCallException : InvalidOperationException
    {
        public CfmInconsistentStateMethodCallException() : base("The method cannot be called in the current state.") { }
        protected CfmInconsistentStateMethodCallException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
