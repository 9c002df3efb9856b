/*
 * Main form contract for setting the title from a location's display name and its address and
 * port.
 */
namespace CfmUI.Forefront
{
    public interface ICfmUICommonMainForm
    {
        void SetFormTitle(string locationDisplayName, string locationAddressAndPort);
    }
}
