using NLog;
using System;
using CfmClient;
using CfmShared.Communication;
using CfmShared.Data;
using CfmShared.Exceptions;
using CfmShared.StateMachine;

namespace CfmArchiver
{
    /// <summary>
    /// Base state class for state machine pattern for CFM Archivist object
    /// </summary>
    public class CfmArchivistState : CfmState<ECfmArchivistStateTag>
    {

        protected readonly int locationOpenTimeoutSec;
        protected readonly int locationSendReceiveTimeoutSec;
        protected readonly int studyOpenTimeoutSec;
        protected readonly int studySendReceiveTimeoutSec;
        /// <summary>
        /// Constructs base state class for state machine pattern
        /// </summary>
        /// <param name="stateTag">state tag</param>
        public CfmArchivistState(ECfmArchivistStateTag stateTag, int locationOpenTimeoutSec, int locationSendReceiveTimeoutSec, int studyOpenTimeoutSec, int studySendReceiveTimeoutSec)
            : base(stateTag)
        {
            this.locationOpenTimeoutSec = locationOpenTimeoutSec;
            this.locationSendReceiveTimeoutSec = locationSendReceiveTimeoutSec;
            this.studyOpenTimeoutSec = studyOpenTimeoutSec;
            this.studySendReceiveTimeoutSec = studySendReceiveTimeoutSec;
        }


        /// <summary>
        /// This method gets called when CFM Archivist object reaches this state in its pass 
        /// through state machine loop 
        /// </summary>
        /// <param name="cfmArchivist">CFM Archivist object reference</param>
        /// <returns>true if to continue passing through state machine loop, false - otherwise</returns>
        internal virtual bool DoWork(CfmArchivist cfmArchivist)
        {
            // The base state has no work of its own, so a state that does not override DoWork
            // fails loudly if the loop reaches it.
            throw new CfmInconsistentStateMethodCallException();
        }

        /// <summary>
        /// Helper method to close all connections
        /// </summary>
        protected static void CloseConnections(CfmArchivist cfmArchivist)
        {
            // Each side is closed in its own try block so that a failure on the source side still
            // lets the destination be closed.
            try
            {
                if (cfmArchivist.Data.SourceLocation.IsConnected)
                {
                    cfmArchivist.Data.SourceLocation.Disconnect();
                }
            }
            catch (Exception ex)
            {
                log.Error("Exception thrown while trying to close source location <<{0}>>", ex.Message);
            }
            try
            {
                // If DestinationLocation is still null here, the resulting exception is caught and
                // logged like any other close failure.
                if (cfmArchivist.Data.DestinationLocation.IsConnected)
                {
                    cfmArchivist.Data.DestinationLocation.Disconnect();
                    // The cached destination study list is dropped only when a live destination
                    // connection was actually closed.
                    cfmArchivist.DestinationLocationStudiesList = null;
                }
            }
            catch (Exception ex)
            {
                log.Error("Exception thrown while trying to close destination location. Message: {0} \n ", ex.Message);
            }


        }

        /// <summary>
        /// Static, because CloseConnections is static and needs a logger without an instance.
        /// </summary>
        private static readonly NLog.Logger log = NLog.LogManager.GetCurrentClassLogger();
    }
}
