/*
 * Polls the destination until its medium is present, checking on each pass that the source study
 * is still queued for archiving and fits the destination's free space. It then moves the archivist
 * to ArchivingStudy, to CheckingTasks if archiving was cancelled, or to Exiting on the stop
 * signal. Every pass ends with a wait of up to 10 seconds on the stop event, so even an immediate
 * success is delayed by that wait. A thrown exception resets the destination connection, marks it
 * disconnected and raises a connection alert before the same wait.
 */
namespace CfmArchiver
{
    using CfmClient;
    using CfmShared.Data;
    using NLog;
    using System;
    using System.Linq;

    /// <summary>
    /// archivist state: waiting for destination - archive target location not ready yet
    /// </summary>
    internal class CfmArchivistStateWaitingForDestination : CfmArchivistState
    {

        #region Attributes

        private readonly Logger log = LogManager.GetCurrentClassLogger();

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public CfmArchivistStateWaitingForDestination( int locationOpenTimeoutSec,
                                                       int locationSendReceiveTimeoutSec,
                                                       int studyOpenTimeoutSec,
                                                       int studySendReceiveTimeoutSec) :
                base(ECfmArchivistStateTag.WaitingForDestination, locationOpenTimeoutSec, locationSendReceiveTimeoutSec, studyOpenTimeoutSec, studySendReceiveTimeoutSec)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Does state specific work for archivist.
        /// </summary>
        /// <param name="cfmArchivist"></param>
        /// <returns>true on success else false</returns>
        internal override bool DoWork(CfmArchivist cfmArchivist)
        {
            // check for stop archivist signal
            bool bStopArchivist = false;
            // check for successful state change
            bool bSuccess = false;
            // check for canceld candidate
            bool bArchivingCancled = false;
            // Ends when the medium is present, the stop event fires or the candidate is cancelled;
            // more than one can be true, and the order of checks after the loop decides which
            // wins.
            do
            {
                try
                {

                    // Reconnects only when needed; unlike initialization, location info is not
                    // read again here.
                    if (!cfmArchivist.Data.DestinationLocation.IsConnected)
                    {
                        cfmArchivist.Data.DestinationLocation.Connect(cfmArchivist.Data.DestinationLocationAddressAndPort);
                        cfmArchivist.DestinationLocationStudiesList = cfmArchivist.Data.DestinationLocation.GetStudies();
                    }


                    // The study list is refreshed on every pass, whether or not a reconnect
                    // happened.
                    cfmArchivist.DestinationLocationStudiesList = cfmArchivist.Data.DestinationLocation.GetStudies();
                    // check if source study still present in own queue (maybe manually canceled via UI)
                    CfmStudyInfo sourceStudyInfo = cfmArchivist.Data.SourceLocation.GetStudyInfo(cfmArchivist.Data.SourceStudyInfo.Guid);
                    // get medium state info
                    bSuccess = cfmArchivist.Data.DestinationLocation.GetMediumState() == ECfmLocationMediumState.Present;
                    //check any error state
                    if ((sourceStudyInfo == null)
                        || (sourceStudyInfo.StudyFlags.ArchiveFlag != ECfmStudyFlagArchive.Candidate
                        && sourceStudyInfo.StudyFlags.ArchiveFlag != ECfmStudyFlagArchive.Archiving))
                    {
                        // Cancelled when the study is gone from the source or its archive flag is
                        // no longer Candidate or Archiving; a flag of Candidate or Archiving keeps
                        // the study, any other value cancels it.
                        log.Trace("Candidate study was removed from archive queue");
                        bArchivingCancled = true;
                    }

                    // check destination medium state
                    if (!bSuccess)
                    {
                        // inform UI that we are waiting for the destination
                        cfmArchivist.Alert = new CfmAlertItemArchivist(ECfmAlertLevel.cfmAlertLevel_High,
                                                                        ECfmArchivistAlertReason.WaitingForArchiveDestination,
                                                                       cfmArchivist.Data.DestinationLocationAddressAndPort);
                    }
                    else if (sourceStudyInfo != null && sourceStudyInfo.ApproximateStudySizeBytes.HasValue)
                    {
                        // check for enough space
                        if (sourceStudyInfo.ApproximateStudySizeBytes.Value > cfmArchivist.Data.DestinationLocation.GetFreeSpaceBytes())
                        {
                            // Only reached with the medium present and a known study size; the
                            // test is strictly greater, so 500 bytes against 400 free bytes
                            // cancels, while 400 against 400 fits.
                            cfmArchivist.Alert = new CfmAlertItemArchivist(ECfmAlertLevel.cfmAlertLevel_High,
                                                                            ECfmArchivistAlertReason.StudyTooBigForDestination,
                                                                            cfmArchivist.Data.DestinationLocationAddressAndPort);
                            // This alert is visible only during the wait below, because it is
                            // replaced by NoAlert once the cancelled flag ends the loop.
                            bArchivingCancled = true;
                        }
                    }



                    // check if we are about to exit
                    bStopArchivist = cfmArchivist.StopEvent.WaitOne(TimeSpan.FromSeconds(10));
                }
                catch (Exception e)
                {
                    // Any exception in the pass, including one from the source study lookup, is
                    // handled as a lost destination connection.
                    cfmArchivist.CreateDestinationLocationConnection();
                    // mark destination location as disconnected
                    cfmArchivist.DestinationLocationInfo = new CfmLocationInfo(Properties.Resources.DisconnectedLocation);
                    cfmArchivist.Alert = new CfmAlertItemArchivist(ECfmAlertLevel.cfmAlertLevel_High,
                                                                    ECfmArchivistAlertReason.CoulndNotConnectToArchiveDestination,
                                                                    cfmArchivist.Data.DestinationLocationAddressAndPort);
                    log.Trace("Archivist couln't connect to archive location: {0} <<{1}>>", cfmArchivist.Data.DestinationLocationAddressAndPort, e.Message);
                    // check if we are about to exit
                    bStopArchivist = cfmArchivist.StopEvent.WaitOne(TimeSpan.FromSeconds(10));

                }
            }
            while (!bSuccess && !bStopArchivist && !bArchivingCancled);

            // delete any alert messages
            cfmArchivist.Alert = new CfmAlertItemArchivist(ECfmAlertLevel.cfmAlertLevel_None, ECfmArchivistAlertReason.NoAlert, cfmArchivist.Data.DestinationLocationAddressAndPort);

            // Stop is checked first, so it overrides both success and cancellation; when the
            // medium is present but the study was cancelled, cancellation wins and the archivist
            // returns to CheckingTasks.
            if (bStopArchivist)
                cfmArchivist.ChangeState(ECfmArchivistStateTag.Exiting);
            else if(bSuccess && !bArchivingCancled)
                cfmArchivist.ChangeState(ECfmArchivistStateTag.ArchivingStudy);
            else if (bArchivingCancled)
                cfmArchivist.ChangeState(ECfmArchivistStateTag.CheckingTasks);

            // Returns true in every case; the next step is chosen only through ChangeState.
            return true;
        }

        #endregion
    }
}
