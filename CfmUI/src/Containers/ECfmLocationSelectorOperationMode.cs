/*
 * Which locations a selector offers: default only, all but default, or everything.
 */
namespace CfmUI.Containers
{
    public enum ECfmLocationSelectorOperationMode
    {
        DefaultOnly,
        AllButDefault,
        Everything,
    }
}
