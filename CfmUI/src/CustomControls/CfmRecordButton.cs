using System.Drawing;
using System.Windows.Forms;
using RENTAVIA.WinForms.VistaButton;

namespace CfmUI.CustomControls
{
    /// <summary>
    /// Task bar record button. While recording it shows a red recording light in its top right
    /// corner; its image is left to the task bar.
    /// </summary>
    public class CfmRecordButton : VistaButton
    {
        public enum eRecordState
        {
            RECOFF,
            RECON,
        }

        private eRecordState recordState = eRecordState.RECOFF;

        public eRecordState RecordState
        {
            get { return recordState; }
            set
            {
                if (recordState != value)
                {
                    recordState = value;
                    Invalidate();
                }
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (recordState == eRecordState.RECON)
            {
                int diameter = System.Math.Max(6, System.Math.Min(Width, Height) / 6);
                pevent.Graphics.FillEllipse(Brushes.Red, Width - diameter - 4, 4, diameter, diameter);
            }
        }
    }
}
