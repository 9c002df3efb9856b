/*
 * Int-backed choice of what the image of a study list item shows.
 */
namespace CfmUI.CustomControls
{
    public enum ECfmListOfStudiesItemImageMode : int
    {
        ConnectionState,
        OperationResult,
    }
}
