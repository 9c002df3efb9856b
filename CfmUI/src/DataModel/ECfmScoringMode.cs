/*
 * Scoring mode (none, marking or editing), set through SetScoringMode.
 */
namespace CfmUI.DataModel
{
    public enum ECfmScoringMode
    {
        None,
        Marking,
        Editing,
    }
}
