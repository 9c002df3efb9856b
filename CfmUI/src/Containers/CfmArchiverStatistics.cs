using System;
using System.Windows.Forms;
using CfmArchiver;

namespace CfmUI.Containers {
    public partial class CfmArchiverStatistics : UserControl {

        /// <summary>
        /// Default constructor
        /// </summary>
        public CfmArchiverStatistics() {
            // Initializes controls
            InitializeComponent();
        }

        /// <see cref="UserControl"/>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);

            // make sure that we get CfmArchivist messages
            var archivist = CfmArchivist.Instance;
        }

        /// <summary>
        /// Updates the statistics from the given archiving progress
        /// </summary>
        public void OnProgressChanged(CfmArchivistProgress progress) {

            // Verify whether we have anything to move at all
            if (progress == null || progress.SourceStudy == null) {

                // Hide progress panel
                panelProgress.Visible = false;
                         
                // Show "No archiving" notice
                panelNoCurrent.Dock = DockStyle.Fill;
                // Both panels fill the same area, so the one brought to front is the one seen.
                panelNoCurrent.Visible = true;
                panelNoCurrent.BringToFront();

                return;
            }

            // Hide "No archiving" notice
            // Show progress panel
            panelNoCurrent.Visible = false;
            panelProgress.Dock = DockStyle.Fill;
            panelProgress.Visible = true;
            panelProgress.BringToFront();

            // Refresh the current values
            this.UpdateStudyProgress(progress);
        }

        /// <summary>
        /// Expects progress and its SourceStudy to be non-null; OnProgressChanged checks both.
        /// </summary>
        private void UpdateStudyProgress(CfmArchivistProgress progress) {

            // show the current study id being moved
            studyId.Text = progress.SourceStudy.Guid.ToString();

            // Update the progress bars
            cfmProgressContainer1.Progress.Minimum = 0;
            // A zero or negative total still gives the bar a range of 0 to 1, so an empty study
            // shows an empty bar.
            cfmProgressContainer1.Progress.Maximum = progress.SourceStudyStreamsTotal <= 0 ? 1 :
                progress.SourceStudyStreamsTotal;

            // Negative counts show as 0; for example, 3 of 8 streams copied gives Value 3 on
            // Maximum 8.
            cfmProgressContainer1.Progress.Value = progress.SourceStudyStreamsCopied <= 0 ? 0 :
                progress.SourceStudyStreamsCopied;

            // The designer's "Files" caption is replaced by the stream being copied, and by
            // nothing when there is none.
            cfmProgressContainer2.ProgressText = (progress.CurrentStreamId == null) ? string.Empty :
        progress.CurrentStreamId;

            cfmProgressContainer2.Progress.Minimum = 0;
            cfmProgressContainer2.Progress.Maximum = progress.CurrentStreamFilesTotal <= 0 ? 1 :
                progress.CurrentStreamFilesTotal;

            cfmProgressContainer2.Progress.Value = progress.CurrentStreamFilesCopied <= 0 ? 0 :
                progress.CurrentStreamFilesCopied;
        }
    }
}
