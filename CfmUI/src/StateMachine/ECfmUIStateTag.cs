/*
 * Tags for each UI state, passed to the state constructors and to ChangeState; sampling and
 * not-sampling navigation and playback have separate tags.
 */
namespace CfmUI.StateMachine
{
    public enum ECfmUIStateTag
    {
        NoStudy,
        Loading,
        NotSamplingNavigation,
        NotSamplingPlayback,
        SamplingWaitingForFirstSlice,
        SamplingLive,
        SamplingNavigation,
        SamplingPlayback,
        ExitingApplication,
    }
}
