namespace CfmUI.Dialogs
{
    /// <summary>
    /// Common base of the firmware update wizard steps (ask, then upload).
    /// </summary>
    public class CfmFirmwareUpdateTab : CfmPopupTab
    {
        public CfmFirmwareUpdateTab()
        {
            this.Name = "CfmFirmwareUpdateTab";
        }
    }
}
