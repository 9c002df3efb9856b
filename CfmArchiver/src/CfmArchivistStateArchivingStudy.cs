using System;
using System.Diagnostics;
using System.Linq;
using NLog;
using CfmClient;
using CfmShared.Communication;
using CfmShared.Data;
using CfmShared.Exceptions;

namespace CfmArchiver
{
    /// <summary>
    /// CFM Archivist class for state machine pattern
    /// </summary>
    public class CfmArchivistStateArchivingStudy : CfmArchivistState
    {
        /// <summary>
        /// Constructs ARCHIVING_STUDY state
        /// </summary>
        public CfmArchivistStateArchivingStudy(int locationOpenTimeoutSec, int locationSendReceiveTimeoutSec, int studyOpenTimeoutSec, int studySendReceiveTimeoutSec)
            : base(ECfmArchivistStateTag.ArchivingStudy, locationOpenTimeoutSec, locationSendReceiveTimeoutSec, studyOpenTimeoutSec, studySendReceiveTimeoutSec)
        {
        }


        /// <summary>
        /// Used to return code from helper function that archives study 
        /// </summary>
        private enum ArchivingResult
        {
            Success = 0,             // archiving successfully completed  - we can go to next state
            /// <summary>
            /// Both non-success results skip further study calls and lead straight to closing the
            /// connections.
            /// </summary>
            CommunicationException,  // do not try to send state change command
            StopRequested            // do not try to send state change command
        }


        /// <summary>
        /// This method gets called when CFM Archivist object reaches this state in its pass 
        /// through state machine loop 
        /// </summary>
        /// <param name="cfmArchivist">CFM Archivist object reference</param>
        /// <returns>true if to continue passing through state machine loop, false - otherwise</returns>
        internal override bool DoWork(CfmArchivist cfmArchivist)
        {
            ArchivingResult res = ArchivingResult.Success;



            if (res == ArchivingResult.Success)
            {
                var stopWatch = new Stopwatch();
                log.Trace("Archivist started archiving study {0} at {1} (local)", cfmArchivist.Data.SourceStudyInfo.Guid, DateTime.Now);
                stopWatch.Start();

                // Archiving started, do helper function including state change 
                res = ArchiveStudy(cfmArchivist);

                stopWatch.Stop();

                log.Trace("Archivist finished archiving study. Elasped time: {0}", stopWatch.Elapsed);


            }

            // Every branch sets a next state and the method always returns true, so leaving the
            // loop is left to the Exiting state.
            switch (res)
            {
                case ArchivingResult.Success:
                    {
                        cfmArchivist.ChangeState(ECfmArchivistStateTag.CheckingTasks);
                        break;
                    }

                case ArchivingResult.CommunicationException:
                    {
                        CloseConnections(cfmArchivist);
                        // The ten-second wait paces reconnection attempts, and a stop request that
                        // arrives during the wait goes to Exiting instead of retrying.
                        if (cfmArchivist.StopEvent.WaitOne(TimeSpan.FromSeconds(10)))
                        {
                            cfmArchivist.ChangeState(ECfmArchivistStateTag.Exiting);
                        }
                        else
                        {
                            cfmArchivist.ChangeState(ECfmArchivistStateTag.WaitingForSource);
                        }

                        break;
                    }

                case ArchivingResult.StopRequested:
                    {
                        CloseConnections(cfmArchivist);

                        cfmArchivist.ChangeState(ECfmArchivistStateTag.Exiting);

                        break;
                    }

            }


            return true;
        }

        /// <summary>
        /// Copies all files of the current source study to the archive destination
        /// </summary>
        /// <returns>result of archiving</returns>
        private ArchivingResult ArchiveStudy(CfmArchivist cfmArchivist)
        {
            var res = ArchivingResult.Success;

            // We need to figure out if we should skip study archiving because it was removed from
            // archive queue as completed
            var studyRetrieved = default(CfmStudyInfo);
            try
            {
                // The study is read again because it may have finished or left the archive queue
                // since it was picked in CheckingTasks.
                studyRetrieved =
                    cfmArchivist.Data.SourceLocation.GetStudyInfo(cfmArchivist.Data.SourceStudyInfo.Guid);

                if (studyRetrieved == null ||
                    (studyRetrieved.StudyFlags.ArchiveFlag != ECfmStudyFlagArchive.Candidate &&
                     studyRetrieved.StudyFlags.ArchiveFlag != ECfmStudyFlagArchive.Archiving))
                {
                    log.Trace("Candidate study was removed from archive queue");
                    // A study that is gone or no longer waiting in the queue (the flags
                    // WaitingForDestination accepts) counts as done, so the archivist moves on.
                    return ArchivingResult.Success;
                }
            }
            catch
            {
                // Unexpected error - tasks will be checked again later
                return ArchivingResult.CommunicationException;
            }


            CfmStudyInfo destinationStudy = default(CfmStudyInfo);

            var archivingStarted = DateTime.Now;


            // Create progress info
            var cfmArchivistProgress =
                new CfmArchivistProgress(
                    cfmArchivist.Data.SourceStudyInfo.Copy(true, ECfmStudyOrigin.ARCHIVE, false));

            // Create source and destination wrappers
            var sourceWrapper = CfmClientClassFactory.CreateStudyArchiveSourceWrapper(studyOpenTimeoutSec, studySendReceiveTimeoutSec);
            var destinationWrapper = CfmClientClassFactory.CreateStudyArchiveDestinationWrapper(studyOpenTimeoutSec, studySendReceiveTimeoutSec);

                // Connect to source
                if (res == ArchivingResult.Success)
                {
                    try
                    {
                        CfmStudyInfo sourceStudyInfo = sourceWrapper.ConnectStudyArchiveSource(cfmArchivist.Data.SourceLocationAddressAndPort,
                             cfmArchivist.Data.SourceStudyInfo.Guid);

                        destinationStudy = destinationWrapper.CreateArchiveDestination(cfmArchivist.Data.DestinationLocationAddressAndPort, sourceStudyInfo);
                        // Marking happens before the null check, so it runs even when no
                        // destination study was created.
                        sourceWrapper.MarkSourceArchivingStarted(destinationStudy);

                        // When no destination study is created, no files are copied, and the
                        // result stays Success.
                        if (destinationStudy != null)
                        {

                            // Get full study content
                            CfmStudyContent studyContent =
                                sourceWrapper.GetStudyContent(new string[0], DateTime.MinValue);

                            cfmArchivistProgress.SourceStudyStreamsTotal =
                                studyContent.StreamsInfo.Length;
                            cfmArchivistProgress.SourceStudyStreamsCopied = 0;

                            // Update progress
                            cfmArchivist.Progress = cfmArchivistProgress;

                            // Go through all data streams
                            foreach (var streamInfo in studyContent.StreamsInfo)
                            {
                                // Update progress
                                cfmArchivistProgress.CurrentStreamId = streamInfo.StreamId;
                                cfmArchivistProgress.CurrentStreamFilesTotal = streamInfo.StreamFiles.Length;
                                cfmArchivistProgress.CurrentStreamFilesCopied = 0;

                                // Update progress
                                cfmArchivist.Progress = cfmArchivistProgress;


                                // Go through all files in a single data stream 
                                foreach (var fileInfo in streamInfo.StreamFiles)
                                {



                                    // Read file content
                                    var fileContent = sourceWrapper.ReadFile(streamInfo.StreamId, fileInfo);


                                    // Write file content
                                    destinationWrapper.WriteFile(
                                       streamInfo.StreamId, fileInfo, fileContent);

                                    // Update progress
                                    cfmArchivistProgress.CurrentStreamFilesCopied++;
                                    // Update progress
                                    cfmArchivist.Progress = cfmArchivistProgress;

                                    // Check if stop requested
                                    if (cfmArchivist.StopEvent.WaitOne(0))
                                    {
                                        res = ArchivingResult.StopRequested;
                                        break;
                                    }


                                }

                                // Check if stop requested
                                if (cfmArchivist.StopEvent.WaitOne(0))
                                {
                                    res = ArchivingResult.StopRequested;
                                    break;
                                }

                                // Update progress
                                cfmArchivistProgress.SourceStudyStreamsCopied++;


                                // Update progress
                                cfmArchivist.Progress = cfmArchivistProgress;

                            }

                            // A stopped pass does not close the wrappers with the success flag,
                            // leaving the study unfinished at both ends.
                            if (res != ArchivingResult.StopRequested)
                            {
                                cfmArchivistProgress = null;
                                // Update progress
                                cfmArchivist.Progress = cfmArchivistProgress;

                                    // Close source
                                    sourceWrapper.DisconnectStudyArchiveSource(true);



                                    // Close destination
                                    destinationWrapper.CloseArchiveDestination(true);



                                    // Let at least 10 seconds pass since archiving started
                                    var archivingTime = DateTime.Now - archivingStarted;
                                    // A pass of, for example, 3.4 seconds waits (10 - 3) * 1000 =
                                    // 7000 ms more; a stop during that wait is reported as
                                    // StopRequested.
                                    if (archivingTime.TotalSeconds < 10 && cfmArchivist.StopEvent.WaitOne((10 - (int)archivingTime.TotalSeconds) * 1000))
                                    {
                                        res = ArchivingResult.StopRequested;
                                    }


                                }
                        }
                        else
                        {
                            sourceWrapper.DisconnectStudyArchiveSource(false);
                        }
                    }
                    catch (CfmExceptionErrorReadingFile ex)
                    {
                        // The destination is closed before the source on failure, the reverse of
                        // the success order.
                        destinationWrapper.CloseArchiveDestination(false);
                        sourceWrapper.DisconnectStudyArchiveSource(false);

                        log.Error(
                            "Exception thrown during study archiving while reading source file. <<{0}>>", ex.Message);

                        res = ArchivingResult.CommunicationException;
                    }
                    catch (CfmExceptionErrorWritingFile ex)
                    {
                        try
                        {
                            destinationWrapper.CloseArchiveDestination(false);
                        }
                        catch
                        {
                        }
                        sourceWrapper.DisconnectStudyArchiveSource(false);

                        log.Error(
                            "Exception thrown during study archiving while writing destination file or creating study directory. <<{0}>>", ex.Message);

                        res = ArchivingResult.CommunicationException;
                    }
                    catch (Exception ex)
                    {

                        // Only unexpected exceptions raise an alert; read and write file errors
                        // are just logged before the retry.
                        cfmArchivist.Alert = new CfmAlertItemArchivist(ECfmAlertLevel.cfmAlertLevel_High,
                            ECfmArchivistAlertReason.FailedToWriteOutput, cfmArchivist.Data.DestinationLocationAddressAndPort);



                        log.Error(
                            "Exception thrown during study archiving. <<{0}>>", ex.Message);

                        // Each close is guarded on its own so a failure here cannot hide the
                        // original error or skip the other close.
                        try
                        {
                            destinationWrapper.CloseArchiveDestination(false);
                        }
                        catch
                        {
                        }


                        try
                        {
                            sourceWrapper.DisconnectStudyArchiveSource(false);
                        }
                        catch
                        {

                        }


                        res = ArchivingResult.CommunicationException;
                    }
                    finally
                    {

                        // Progress is cleared on every exit path so no stale progress is reported
                        // once the pass ends.
                        cfmArchivistProgress = null;
                        // Update progress
                        cfmArchivist.Progress = cfmArchivistProgress;
                    }
                }


            return res;
        }

        /// <summary>
        /// Local logger object
        /// </summary>
        private readonly Logger log = LogManager.GetCurrentClassLogger();
    }
}
