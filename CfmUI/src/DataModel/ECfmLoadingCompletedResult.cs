/*
 * Outcome of a load: success, cancelled or error.
 */
namespace CfmUI.DataModel
{
    public enum ECfmLoadingCompletedResult
    {
        Success,
        Cancelled,
        Error,
    }
}
