/*
 * Popup tab that resizes inherited panels and makes its button's flat colors transparent.
 */
namespace CfmUI.Dialogs
{
    public class CfmReportTab : CfmPopupTab
    {
        private void InitializeComponent()
        {
            this.buttonsPanel.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // okOrCancelButton
            // 
            this.okOrCancelButton.FlatAppearance.BorderSize = 0;
            this.okOrCancelButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.okOrCancelButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.okOrCancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // headerLabel
            // 
            this.headerLabel.Size = new System.Drawing.Size(779, 38);
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Size = new System.Drawing.Size(203, 537);
            // 
            // contentPanel
            // 
            this.contentPanel.Font = new System.Drawing.Font("Verdana", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // CfmReportTab
            // 
            this.Name = "CfmReportTab";
            this.buttonsPanel.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public CfmReportTab()
        {
            this.InitializeComponent();
        }
    }
}
