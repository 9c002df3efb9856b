#region Using directives

using System;
using System.Windows.Forms;
using CfmClient;
using CfmShared;
using SharedSettings = CfmShared.SharedSettings;
using CfmShared.Data;
using System.ComponentModel;
using CfmUI.Containers;

#endregion

namespace CfmUI.Dialogs
{
    public partial class CfmPopupTabImportExportProgress : CfmPopupTab
    {
        /// <summary>
        /// Number of attempts to receive a file chunk.
        /// If this number exceeded - study copying is aborted.
        /// </summary>
        private const int RETRIESNUMBERTOABORT = 3;

        #region Private data

        /// <summary>
        /// Parameters of copying / moving studies to specified destination
        /// This parameters wil be specified when study copying started.
        /// </summary>
        private CfmExportImportParameters taskParameters;

        private static readonly NLog.Logger log = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Set to true when operation was cancelled by an operator by cancel button pressing.
        /// Needed to specify operation status and appropriatly switch to next wizard page.
        /// This variable is read by a background thread and is set by cancel button clicking handler(gui-thread), so 
        /// I have to guard access to it.
        /// </summary>
        bool operationCancelled = false;

        #endregion

        #region Control management routines

        public CfmPopupTabImportExportProgress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Executes BackgroundWorker passing an CFMExportImportParameters class instance as argument.
        /// </summary>
        /// <param name="parameters"></param>
        public override void OnWizardTabSelected(object parameters)
        {
            taskParameters = (CfmExportImportParameters)parameters;
            // RunWorkerAsync throws if the worker is still busy, so the page must not be selected
            // again until RunWorkerCompleted has run.
            backgroundWorker.RunWorkerAsync(parameters);
        }

        #endregion

        /// <summary>
        /// Main copy/move procedure that copies study-by-study to specified destination using CfmClient classes.
        /// Destination and copy mode were set when wizard row was selected.
        /// If some illegal situations occur, stops and exits.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            CfmExportImportParameters taskParameters = (CfmExportImportParameters)e.Argument;

            // add followings for only convenient reading in callback
            ProgressState currentProgress = new ProgressState();
            
            // CancellationPending is checked between studies as well as between streams and files,
            // so a cancel never interrupts a single file transfer.
            for (int i = 0; (i < taskParameters.Studies.Count) && (!backgroundWorker.CancellationPending); i++)
            {
                #region Progress reporting

                currentProgress.Study.ChunksTotal = taskParameters.Studies.Count;
                currentProgress.Study.CurrentChunkNumber = (i + 1);
                // Only the last name decides: a study with a first name but empty last name is
                // still shown by its Guid.
                if (taskParameters.Studies[i].LastName != string.Empty)
                {   // first name can be empty
                    currentProgress.Study.CurrentChunkName = taskParameters.Studies[i].LastName + " " + taskParameters.Studies[i].FirstName;
                }
                else
                {   // if both are empty(that is - deidentified), use guid
                    currentProgress.Study.CurrentChunkName = taskParameters.Studies[i].Guid.ToString();
                }

                #endregion

                // copy data stream itemInfo contents of current study
                CopyStudy(taskParameters, i, currentProgress);
            }

            // this allows one to field labels remain in last appearance for 0.5s
            backgroundWorker.ReportProgress(1, currentProgress);
            // Runs on the worker thread, so the UI stays responsive while the final progress
            // remains visible for half a second before the results page is shown.
            System.Threading.Thread.Sleep(500);
        }

        /// <summary>
        /// Progress reporting, used for all trees objects (studies, channels, files)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ProgressState progress = (ProgressState)e.UserState;
            labelStudy.Text = progress.Study.Representation;

            // averyone must be set anyway cause it affects on copy & move action
            progressStudy.Minimum = 1;
            // Minimum is 1, so a ChunksTotal or CurrentChunkNumber of 0 (a study with no streams,
            // or a report before any stream was set) makes the ProgressBar throw
            // ArgumentOutOfRangeException on the UI thread.
            progressStudy.Maximum = progress.Study.ChunksTotal;
            progressStudy.Value = progress.Study.CurrentChunkNumber;

            labelStream.Text = progress.Stream.Representation;
            progressStream.Minimum = 1;
            progressStream.Maximum = progress.Stream.ChunksTotal;
            progressStream.Value = progress.Stream.CurrentChunkNumber;

            labelFile.Text = progress.File.Representation;
            progressFile.Minimum = 1;
            progressFile.Maximum = progress.File.ChunksTotal;
            progressFile.Value = progress.File.CurrentChunkNumber;
        }

        #region Canceling

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
#region check cancel
            CfmExportImportResults results = null;
            bool tmpOperationCancelled;
            /**This variable is read by a background thread and is set by cancel button clicking handler(gui-thread), so 
             * we have to guard access to it.
             **/
            lock (this)
            {
                tmpOperationCancelled = this.operationCancelled;
            }
#endregion

            // NOTE AGAIN: do not mess ExportImportOperation cancelling and copying cancelling!
            if (tmpOperationCancelled)
                results = new CfmExportImportResults(Properties.Resources.ExportImportOperationResultHeaderCancelled, taskParameters.Studies);
            else if (e.Error != null)
                results = new CfmExportImportResults(Properties.Resources.ExportImportOperationResultHeaderFailure, taskParameters.Studies);
            else
                results = new CfmExportImportResults(Properties.Resources.ExportImportOperationResultHeaderSuccess, taskParameters.Studies);

            // taskParameters here is the field set in OnWizardTabSelected; each study's Tag filled
            // by the worker feeds the per-study summary.
            FireNextTabSelected("CfmPopupTabImportExportResult", this, results);
        }

        private void CopyStudy(CfmExportImportParameters taskParameters, int i, ProgressState currentProgress)
        {
            ICfmStudyCopySourceWrapper studySource = null;
            ICfmStudyCopyDestinationWrapper studyDestination = null;
            bool copyOpened = false;
            try
            {
                bool success = true;   

                // create the copying pair
                studySource = CfmClientClassFactory.CreateStudyCopySourceWrapper(
                    SharedSettings.CommonGlobalSettings.StudyOpenTimeoutSec,
                    SharedSettings.CommonGlobalSettings.StudySendReceiveTimeoutSec);

                // connect as source
                CfmStudyInfo sourceInfo = studySource.ConnectStudyCopySource(taskParameters.Source.LocationAddressAndPort, taskParameters.Studies[i].Guid);

                // create destination study instance and direct to it
                studyDestination = CfmClientClassFactory.CreateStudyCopyDestinationWrapper(
                        SharedSettings.CommonGlobalSettings.StudyOpenTimeoutSec,
                        SharedSettings.CommonGlobalSettings.StudySendReceiveTimeoutSec);

                CfmStudyInfo destinationInfo;
                try
                {
                    destinationInfo = studyDestination.CreateCopyDestination(taskParameters.Destination.LocationAddressAndPort, sourceInfo,
                        taskParameters.Format == CfmExportStudyFormats.CfmFormat, taskParameters.Deidentify);
                }
                catch (CfmShared.Exceptions.CfmException ex)
                {
                        // The source was already connected, so it is released before giving up on
                        // this study; a destination that cannot be created is a warning for this
                        // study only and the loop continues with the next one.
                        studySource.DisconnectStudyCopySource();
                        taskParameters.Studies[i].Tag = new CfmStudyOperationResult(ECfmStudyOperationResultTag.Warning, ex.Message);
                        return;
                }

                copyOpened = true;
                studySource.MarkSourceArchivingStarted(destinationInfo);

                // Ok, destination is prepared and source is sourced - start copying
                CfmStudyContent contents = studySource.GetStudyContent(new string[0], DateTime.MinValue);

                // copy each stream
                int j = 1;
                foreach (CfmDataStreamContentItemInfo itemInfo in contents.StreamsInfo)
                {
                    currentProgress.Stream.CurrentChunkName = itemInfo.StreamId;
                    currentProgress.Stream.CurrentChunkNumber = j;
                    currentProgress.Stream.ChunksTotal = contents.StreamsInfo.Length;
                    CfmStudyOperationResult copyStreamResult = CopyStream(studyDestination, studySource, itemInfo, taskParameters.Studies[i], currentProgress);
                    // Only a non-null result overwrites the Tag, so a later clean stream does not
                    // erase an earlier stream's warning, while a later warning replaces an earlier
                    // one.
                    if (copyStreamResult != null)
                        taskParameters.Studies[i].Tag = copyStreamResult;

                    // controlling backworker cancel btn
                    if (backgroundWorker.CancellationPending)
                    {
                        // This overwrites any warning from the stream just copied, so a cancelled
                        // study always reports the cancellation.
                        taskParameters.Studies[i].Tag = new CfmStudyOperationResult(ECfmStudyOperationResultTag.Error, Properties.Resources.ExportImportCancelled);
                        success = false;

                        break;
                    }

                    // stream level
                    j++;
                }

                // finalize/break and clean-up study exchange if cancelled
                copyOpened = false;
                studySource.DisconnectStudyCopySource();
                // success is false only when cancelled; the destination is told whether to finish
                // or abandon the partial copy.
                studyDestination.CloseCopyDestination(success);
                // A Tag already set by a stream warning or by cancellation is kept; Success is
                // written only when nothing reported a problem.
                if (taskParameters.Studies[i].Tag == null)  // set success if no errors
                    taskParameters.Studies[i].Tag = new CfmStudyOperationResult(ECfmStudyOperationResultTag.Success, string.Empty);
            }
            catch (Exception e)
            {
                // The error is recorded on the study before rethrowing, so the results page can
                // show it; the exception ends DoWork and arrives in RunWorkerCompleted as e.Error,
                // leaving later studies without a Tag.
                taskParameters.Studies[i].Tag = new CfmStudyOperationResult(ECfmStudyOperationResultTag.Error, e.Message);
                if (copyOpened)
                {
                    // A source that can no longer be reached must not keep the destination open.
                    try
                    {
                        studySource.DisconnectStudyCopySource();
                    }
                    catch
                    {
                    }
                    studyDestination.CloseCopyDestination(false);
                }
                throw;
            }
        }

        CfmStudyOperationResult CopyStream(ICfmStudyCopyDestinationWrapper destinationStudy, ICfmStudyCopySourceWrapper sourceStudy, CfmDataStreamContentItemInfo itemInfo, CfmStudyInfo currentStudyInfo, ProgressState currentProgress)
        {
            CfmStudyOperationResult result = null;

            try
            {
                // for each itemInfo in stream (continous file)
                int i = 1;
                // retries number:
                // try to get..write current chunk of stream file but no more than RETRIESNUMBERTOABORT
                int retriesNumber = 0;
                for (int k = 0; k < itemInfo.StreamFiles.Length; k++)
                {
                    CfmDataStreamFileInfo fileInfo = itemInfo.StreamFiles[k];
                    currentProgress.File.ChunksTotal = itemInfo.StreamFiles.Length;
                    currentProgress.File.CurrentChunkNumber = i;
                    currentProgress.File.CurrentChunkName = "";
                    backgroundWorker.ReportProgress(0, Snapshot(currentProgress));

                    byte[] fileData;
                    try
                    {
                        #region file reading

                        fileData = sourceStudy.ReadFile(
                            itemInfo.StreamId,
                            fileInfo);

                        #endregion
                    }
                    catch (CfmShared.Exceptions.CfmExceptionErrorReadingFile ex)
                    {
                        result = new CfmStudyOperationResult(ECfmStudyOperationResultTag.Warning, ex.Message);
                        
                        // number of attempts is limited
                        if (retriesNumber++ >= RETRIESNUMBERTOABORT) 
                            throw;
                        // i and k are not advanced here, so the same file is read again and the
                        // warning stays in result.
                        k--;
                        continue;
                    }
                    try
                    {
                        #region writing data

                        destinationStudy.WriteFile(
                            itemInfo.StreamId, 
                            fileInfo, 
                            fileData);

                        #endregion
                    }
                    catch (CfmShared.Exceptions.CfmExceptionErrorWritingFile ex)
                    {
                        result = new CfmStudyOperationResult(ECfmStudyOperationResultTag.Warning, ex.Message);

                        // number of attempts is limited
                        if (retriesNumber++ >= RETRIESNUMBERTOABORT) 
                            throw;
                        k--;
                        continue;
                    }
                    i++;
                    // The counter is shared across files and only cleared after a successful
                    // write, so consecutive failures on different files add up toward the limit.
                    retriesNumber = 0;  // reset attempts counter if success finished

                    #region cancel check
                    if (backgroundWorker.CancellationPending)
                    {
                        currentStudyInfo.Tag = new CfmStudyOperationResult(ECfmStudyOperationResultTag.Error, Properties.Resources.ExportImportCancelled);
                        break;
                    }
                    #endregion // cancel check
                }
            }
            catch (Exception e)
            {
                // Logged here because the exception is rethrown and only its message otherwise
                // reaches the study result.
                log.Error("Export/import operation aborted due to error condition. <<{0}>>", e.Message);
                throw;
            }

            return result;
        }

        private static ProgressState Snapshot(ProgressState source)
        {
            ProgressState copy = new ProgressState();
            CopyItem(source.Study, copy.Study);
            CopyItem(source.Stream, copy.Stream);
            CopyItem(source.File, copy.File);
            return copy;
        }

        private static void CopyItem(ItemProgress from, ItemProgress to)
        {
            to.ChunksTotal = from.ChunksTotal;
            to.CurrentChunkNumber = from.CurrentChunkNumber;
            to.CurrentChunkName = from.CurrentChunkName;
        }

        private void cancellSubstitute_Click(object sender, EventArgs e)
        {
            /**This variable is read by a background thread and is set by cancel button clicking handler(gui-thread), so 
             * we have to guard access to it.
             **/
            lock (this)
            {
                this.operationCancelled = true;
            }
            // CancelAsync only sets CancellationPending; the running file transfer completes
            // before the loops notice it.
            backgroundWorker.CancelAsync();
        }
        #endregion


        #region Progress reporting-data classes

        /// <summary>
        /// Container class that stores info (how many chunks where copied of how many done) about single tree object.
        /// </summary>
        private class ItemProgress
        {
            string groupName;

            public int ChunksTotal { get; set; }

            public int CurrentChunkNumber { get; set; }

            public string CurrentChunkName { get; set; }

            public string Representation
            {
                get
                {
                    // The format skips index 0, so groupName never appears in the text; with 3 of
                    // 10 chunks named "EEG" this yields "3/10 EEG".
                    return string.Format("{1}/{2} {3}", groupName, CurrentChunkNumber, ChunksTotal, CurrentChunkName);
                }
            }

            public ItemProgress(string groupName)
            {
                this.groupName = groupName;
            }
        }


        /// <summary>
        /// Container class that stores info (state of progress) about every tree object.
        /// </summary>
        private class ProgressState
        {

            public ItemProgress Study { get; private set; }

            public ItemProgress Stream { get; private set; }

            public ItemProgress File { get; private set; }

            public ProgressState()
            {
                Study = new ItemProgress(Properties.Resources.CopyProgressStudy);
                Stream = new ItemProgress(Properties.Resources.CopyProgressStream);
                File = new ItemProgress(Properties.Resources.CopyProgressFile);
            }
        }
        #endregion

    }
}
