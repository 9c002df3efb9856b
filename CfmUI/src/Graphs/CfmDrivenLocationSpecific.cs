/*
 * Upper or lower placement values.
 */
namespace CfmUI.Graphs
{
    public enum CfmDrivenLocationSpecific
    {
        Upper,
        Lower,
    }
}
