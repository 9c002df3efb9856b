using System;
using System.Windows.Forms;

namespace CfmUI.CustomControls
{
    /// <summary>
    /// Picture button for choosing one electrode montage among its siblings. It shows image 0 of
    /// its ImageList when not chosen and image 1 when chosen.
    /// </summary>
    public class CfmRecordingWizardMontageSelector : RadioButton
    {
        public CfmRecordingWizardMontageSelector()
        {
            Appearance = Appearance.Button;
            FlatStyle = FlatStyle.Flat;
            ImageIndex = 0;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            ImageIndex = Checked ? 1 : 0;
            base.OnCheckedChanged(e);
        }
    }
}
