using NLog;
using System;
using System.Diagnostics;
using CfmClient;
using CfmShared;
using CfmShared.Communication;
using CfmShared.Data;
using CfmShared.Exceptions;
using CfmShared.StateMachine;

namespace CfmArchiver
{
    /// <summary>
    /// CFM Archivist class for state machine pattern
    /// </summary>
    public class CfmArchivistStateCheckingTasks : CfmArchivistState
    {
        /// <summary>
        /// Constructs CHECKING_TASKS state
        /// </summary>
        public CfmArchivistStateCheckingTasks(int locationOpenTimeoutSec, int locationSendReceiveTimeoutSec, int studyOpenTimeoutSec, int studySendReceiveTimeoutSec)
            : base(ECfmArchivistStateTag.CheckingTasks, locationOpenTimeoutSec, locationSendReceiveTimeoutSec, studyOpenTimeoutSec, studySendReceiveTimeoutSec)
        {
        }


        /// <summary>
        /// This method gets called when CFM Archivist object reaches this state in its pass 
        /// through state machine loop 
        /// </summary>
        /// <param name="cfmArchivist">CFM Archivist object reference</param>
        /// <returns>true if to continue passing through state machine loop, false - otherwise</returns>
        internal override bool DoWork(CfmArchivist cfmArchivist)
        {
            // Set when stop was requested during a wait
            var stopEventSignalled = false;

            // Set when the archive queue could not be obtained from source
            var wwdActivated = false;

            // Get archiving queue from source
            cfmArchivist.Data.SourceStudyInfo = null;

            // This loop repeats only while the queue is empty; it ends on a picked study, a stop
            // request, or a queue read failure.
            do
            {

                try
                {
                    CfmStudyInfo[] sourceStudies = null;

                    sourceStudies = cfmArchivist.Data.SourceLocation.GetArchiveQueue();

                    if (sourceStudies != null && sourceStudies.Length > 0)
                    {
                        // Randomly choose a study to archive from source queue
                        var rnd = new Random();
                        // A random pick, rather than the first entry, keeps one study that keeps
                        // failing from blocking the rest of the queue.
                        var index = rnd.Next(sourceStudies.Length);

                        cfmArchivist.Data.SourceStudyInfo = sourceStudies[index];

                        log.Trace("Archivist obtained source queue containing {0} studies and choose study #{1}, study GUID {2}", sourceStudies.Length, index, cfmArchivist.Data.SourceStudyInfo.Guid.ToString());
                    }
                    else
                    {
                        log.Trace("Archivist obtained empty source queue and now it is entering waiting state for {0} ", TimeSpan.FromSeconds(10));

                        // An empty queue is polled again every ten seconds until a study appears
                        // or a stop is requested.
                        stopEventSignalled = cfmArchivist.StopEvent.WaitOne(TimeSpan.FromSeconds(10));
                    }

                }
                catch (Exception ex)

                {
                    cfmArchivist.Alert = new CfmAlertItemArchivist(ECfmAlertLevel.cfmAlertLevel_High, ECfmArchivistAlertReason.FailedToReadInput, cfmArchivist.Data.SourceLocationAddressAndPort);

                    log.Error("Exception thrown while obtaining archive queue. Message: \n {0}", ex.Message);

                    // A failed queue read ends the loop after the wait below, so recovery goes
                    // back through WaitingForSource.
                    wwdActivated = true;
                }


                if (wwdActivated)
                    stopEventSignalled = cfmArchivist.StopEvent.WaitOne(TimeSpan.FromSeconds(10));

            } while (cfmArchivist.Data.SourceStudyInfo == null && !stopEventSignalled && !wwdActivated);


            // A Low alert with DontReport is set on every exit from the loop, including stop and
            // failure.
            cfmArchivist.Alert = new CfmAlertItemArchivist(ECfmAlertLevel.cfmAlertLevel_Low, ECfmArchivistAlertReason.DontReport, cfmArchivist.Data.DestinationLocationAddressAndPort);


            // The order matters: a stop wins over a failed queue read, because both flags can be
            // set by the wait after a failure.
            if (!stopEventSignalled && !wwdActivated)
            {
                cfmArchivist.ChangeState(ECfmArchivistStateTag.WaitingForDestination);
            }
            else if (!stopEventSignalled && wwdActivated)
            {
                // Connections are closed before WaitingForSource so the source is opened again
                // from scratch.
                CloseConnections(cfmArchivist);
                cfmArchivist.ChangeState(ECfmArchivistStateTag.WaitingForSource);
            }
            else if (stopEventSignalled)
            {
                cfmArchivist.ChangeState(ECfmArchivistStateTag.Exiting);
            }


            return true;
        }

        /// <summary>
        /// Local logger object
        /// </summary>
        private readonly Logger log = LogManager.GetCurrentClassLogger();
    }


}
