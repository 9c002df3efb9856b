/*
 * A popup tab that restyles its inherited controls when constructed, with layout suspended
 * meanwhile.
 */
using System.Drawing;

namespace CfmUI.Dialogs
{
    public class CfmSessionFilterTab : CfmPopupTab
    {
        private void InitializeComponent()
        {
            this.buttonsPanel.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            this.okOrCancelButton.FlatAppearance.BorderSize = 0;
            this.okOrCancelButton.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.okOrCancelButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.okOrCancelButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.headerLabel.Size = new Size(779, 38);
            this.buttonsPanel.Size = new Size(203, 537);
            this.contentPanel.Font = new Font("Verdana", 10.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Name = "CfmSessionFilterTab";
            this.buttonsPanel.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public CfmSessionFilterTab()
        {
            this.InitializeComponent();
        }
    }
}
