/*
 * Report data kinds with fixed integer values from 0 to 3.
 */
namespace CfmUI.DataModel
{
    public enum ECfmReportDataType
    {
        EEG = 0,
        IMPEDANCE = 1,
        MARKERS = 2,
        SCORING = 3,
    }
}
