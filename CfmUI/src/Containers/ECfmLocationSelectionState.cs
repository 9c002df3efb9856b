/*
 * States of location selection, from default only through connection in progress.
 */
namespace CfmUI.Containers
{
    public enum ECfmLocationSelectionState
    {
        DefaultOnly,
        SelectionAvailable,
        SelectNow,
        ConnectionInProgress,
    }
}
