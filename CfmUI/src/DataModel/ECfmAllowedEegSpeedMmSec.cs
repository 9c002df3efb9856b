/*
 * Allowed EEG speeds; each member's integer value is the speed itself: 15, 30 or 60.
 */
namespace CfmUI.DataModel
{
    public enum ECfmAllowedEegSpeedMmSec
    {
        Speed15 = 15,
        Speed30 = 30,
        Speed60 = 60,
    }
}
