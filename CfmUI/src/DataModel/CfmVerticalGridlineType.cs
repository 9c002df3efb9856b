/*
 * Kinds of vertical gridline: none, light or dark.
 */
namespace CfmUI.DataModel
{
    public enum CfmVerticalGridlineType
    {
        NoGridline,
        LightGridline,
        DarkGridline,
    }
}
