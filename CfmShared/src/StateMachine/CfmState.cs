namespace CfmShared.StateMachine
{
    /// <summary>
    /// A state of a CfmStateController, known by its tag.
    /// </summary>
    public class CfmState<TTag>
    {
        public TTag StateTag { get; private set; }

        public CfmState(TTag stateTag)
        {
            StateTag = stateTag;
        }
    }
}
