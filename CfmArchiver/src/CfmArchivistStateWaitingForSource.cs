namespace CfmArchiver
{
    using CfmClient;
    using CfmShared.Data;
    using NLog;
    using System;

    /// <summary>
    /// archivist state: waiting for source - source archiver queue not yet useable
    /// </summary>
    public class CfmArchivistStateWaitingForSource : CfmArchivistState
    {

        #region Attributes

        private readonly Logger log = LogManager.GetCurrentClassLogger();

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public CfmArchivistStateWaitingForSource(   int locationOpenTimeoutSec,
                                                    int locationSendReceiveTimeoutSec,
                                                    int studyOpenTimeoutSec,
                                                    int studySendReceiveTimeoutSec) :
                    base(ECfmArchivistStateTag.WaitingForSource, locationOpenTimeoutSec, locationSendReceiveTimeoutSec, studyOpenTimeoutSec, studySendReceiveTimeoutSec)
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

            // Loops until the source is connected or a stop is signalled; the wait only happens
            // while unconnected, so a connected source leaves at once.
            do
            {
                try
                {
                    if (!cfmArchivist.Data.SourceLocation.IsConnected)
                    {
                        cfmArchivist.Data.SourceLocation.Connect(cfmArchivist.Data.SourceLocationAddressAndPort);
                    }

                    
                }
                catch (Exception e)
                {
                    // create new connection upon connection failure
                    cfmArchivist.Data.SourceLocation = CfmClientClassFactory.CreateLocationWrapper(locationOpenTimeoutSec,locationSendReceiveTimeoutSec);
                    // The alert stays raised across retries and is cleared only once the loop
                    // ends.
                    cfmArchivist.Alert = new CfmAlertItemArchivist(ECfmAlertLevel.cfmAlertLevel_High, ECfmArchivistAlertReason.CouldnNotConnectToArchiveSource,cfmArchivist.Data.SourceLocationAddressAndPort);
                    log.Trace("Archivist couln't connect to source location: {0} Message: \n {1}", cfmArchivist.Data.SourceLocationAddressAndPort, e.Message);
                }

                // Success is read from the connection after the catch, so a replaced wrapper that
                // is not yet connected causes another wait and retry.
                bSuccess = cfmArchivist.Data.SourceLocation.IsConnected;
                // check if we are about to exit
                if (!bSuccess)
                {
                    bStopArchivist = cfmArchivist.StopEvent.WaitOne(TimeSpan.FromSeconds(10));
                }

            } while (!bStopArchivist && !bSuccess);

            // delete any alert messages
            cfmArchivist.Alert = new CfmAlertItemArchivist(ECfmAlertLevel.cfmAlertLevel_None, ECfmArchivistAlertReason.NoAlert, "");

            // Only this state closes connections before exiting; the other states shown go to
            // Exiting directly.
            if (bStopArchivist)
            {
                // close connections on hard exit
                CfmArchivistState.CloseConnections(cfmArchivist);
                cfmArchivist.ChangeState(ECfmArchivistStateTag.Exiting);
            }
            else
                cfmArchivist.ChangeState(ECfmArchivistStateTag.CheckingTasks);
            
            // Always returns true; the next state is set through ChangeState.
            return true;
        }

        #endregion
    }
}
