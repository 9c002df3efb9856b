/*
 * Result of a study operation, with NotPerformed for an operation that was not run.
 */
namespace CfmUI.Containers
{
    internal enum ECfmStudyOperationResultTag
    {
        NotPerformed,
        Success,
        Warning,
        Error,
    }
}
