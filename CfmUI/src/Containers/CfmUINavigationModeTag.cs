/*
 * Four navigation modes: caret, live, forward playback and backward playback.
 */
namespace CfmUI.Containers
{
    public enum CfmUINavigationModeTag
    {
        Caret,
        Live,
        PlayForward,
        PlayBack,
    }
}
