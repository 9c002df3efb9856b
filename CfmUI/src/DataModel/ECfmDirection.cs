/*
 * Two directions, taken by the step, slice and playback methods.
 */
namespace CfmUI.DataModel
{
    public enum ECfmDirection
    {
        Backward,
        Forward,
    }
}
