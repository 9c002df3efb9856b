/*
 * How SetEegTapeSpeed treats the EEG offset when the speed changes.
 */
namespace CfmUI.DataModel
{
    public enum ECfmEegOffsetAdjustmentType
    {
        KeepIntact,
        ToEndOfData,
        ToLiveEegLatency,
    }
}
