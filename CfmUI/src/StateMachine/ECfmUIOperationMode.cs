/*
 * Bedside or viewer; the sampling states send operation-mode alerts to the server only in bedside
 * mode.
 */
namespace CfmUI.StateMachine
{
    public enum ECfmUIOperationMode
    {
        AsBedside,
        AsViewer,
    }
}
