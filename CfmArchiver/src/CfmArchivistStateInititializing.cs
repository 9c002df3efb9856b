/*
 * Keeps trying to reach the destination location until it answers or the stop event fires, then
 * moves the archivist to WaitingForSource or Exiting. Each pass connects only when not already
 * connected, reading the location info at that point, and always refreshes the destination study
 * list. Any failure resets the destination connection, shows a disconnected location info and a
 * high alert, and waits up to 10 seconds on the stop event before the next pass.
 */
namespace CfmArchiver
{
    using CfmClient;
    using CfmShared.Data;
    using NLog;
    using System;

    /// <summary>
    /// Initial archivist state
    /// </summary>
    internal class CfmArchivistStateInititializing : CfmArchivistState
    {

        #region Attributes

        private readonly Logger log = LogManager.GetCurrentClassLogger();

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor upon service startup.
        /// </summary>
        public CfmArchivistStateInititializing( int locationOpenTimeoutSec,
                                                int locationSendReceiveTimeoutSec,
                                                int studyOpenTimeoutSec,
                                                int studySendReceiveTimeoutSec):
                    base(ECfmArchivistStateTag.Intitializing, locationOpenTimeoutSec, locationSendReceiveTimeoutSec, studyOpenTimeoutSec, studySendReceiveTimeoutSec)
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
            bool bStopArchivist= false;
            // check for successful state change
            bool bSuccess = false;
            // The loop only ends with one of the two flags set, so one of the transitions below
            // always fires.
            do
            {
                try
                {

                    // Location info is only fetched on a fresh connect, so an already connected
                    // destination keeps the info read earlier.
                    if (!cfmArchivist.Data.DestinationLocation.IsConnected)
                    {
                        cfmArchivist.Data.DestinationLocation.Connect(cfmArchivist.Data.DestinationLocationAddressAndPort);
                        // get location info for destination
                        cfmArchivist.DestinationLocationInfo = cfmArchivist.Data.DestinationLocation.GetLocationInfo();
                    }

                    cfmArchivist.DestinationLocationStudiesList = cfmArchivist.Data.DestinationLocation.GetStudies();
                    // Success is taken from the connection flag after GetStudies has returned, not
                    // from the contents of the study list.
                    bSuccess = cfmArchivist.Data.DestinationLocation.IsConnected;
                }
                catch (Exception e)
                {
                    // Reset the connection and the shown info before retrying, so the next pass
                    // starts from the connection created here rather than the failed one.
                    cfmArchivist.CreateDestinationLocationConnection();
                    cfmArchivist.DestinationLocationInfo = new CfmLocationInfo(Properties.Resources.DisconnectedLocation);
                    // inform UI that we are waiting for the destination
                    cfmArchivist.Alert = new CfmAlertItemArchivist(ECfmAlertLevel.cfmAlertLevel_High,
                                                                    ECfmArchivistAlertReason.CoulndNotConnectToArchiveDestination,
                                                                    cfmArchivist.Data.DestinationLocationAddressAndPort);
                    // The 10-second wait that follows is also the retry delay, and it returns true
                    // early if the stop event is signalled.
                    log.Trace("Archivist couln't connect to archive location: {0} Message: \n {1}", cfmArchivist.Data.DestinationLocationAddressAndPort, e.Message);
                    // check if we are about to exit
                    bStopArchivist = cfmArchivist.StopEvent.WaitOne(TimeSpan.FromSeconds(10));
                    
                }
            }
            while (!bSuccess && !bStopArchivist);

            // delete any alert messages
            cfmArchivist.Alert = new CfmAlertItemArchivist(ECfmAlertLevel.cfmAlertLevel_None, ECfmArchivistAlertReason.NoAlert, cfmArchivist.Data.DestinationLocationAddressAndPort);

            // Stop is checked before success, and the alert is cleared above in both cases.
            if (bStopArchivist)
                cfmArchivist.ChangeState(ECfmArchivistStateTag.Exiting);
            else if (bSuccess)
                cfmArchivist.ChangeState(ECfmArchivistStateTag.WaitingForSource);

            // Always true; the outcome is carried by the state change.
            return true;
        }
        #endregion

    }
}
