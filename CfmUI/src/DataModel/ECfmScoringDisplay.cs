/*
 * Full or compact scoring display, read through CompactScoringDisplay.
 */
namespace CfmUI.DataModel
{
    public enum ECfmScoringDisplay
    {
        Full,
        Compact,
    }
}
