/*
 * A user control that stacks a caption label, docked to the top, over a progress bar that fills
 * the rest; ProgressText reads and writes the label's text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CfmUI
{
    /// <summary>
    /// A caption over a progress bar.
    /// </summary>
    public class CfmProgressContainer : UserControl
    {
        public Label Description;
        public ProgressBar Progress;

        public CfmProgressContainer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The caption's text.
        /// </summary>
        public string ProgressText
        {
            get { return Description.Text; }
            set { Description.Text = value; }
        }

        private void InitializeComponent()
        {
            this.Description = new Label();
            this.Progress = new ProgressBar();
            this.SuspendLayout();
            //
            // Description
            //
            this.Description.Dock = DockStyle.Top;
            this.Description.Name = "Description";
            this.Description.Size = new Size(300, 20);
            //
            // Progress
            //
            this.Progress.Dock = DockStyle.Fill;
            this.Progress.Name = "Progress";
            //
            // CfmProgressContainer
            //
            this.Controls.Add(this.Progress);
            this.Controls.Add(this.Description);
            this.Name = "CfmProgressContainer";
            this.Size = new Size(300, 44);
            this.ResumeLayout(false);
        }
    }
}
