using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using CfmArchiver;
using CfmClient;
using CfmShared.Data;
using Xunit;

namespace CfmTests
{
    /// <summary>A stand-in storage server in its own process, as the program meets it (CfmStorageServer.exe).</summary>
    sealed class StandInServerProcess : IDisposable
    {
        public readonly string Address;
        readonly Process process;
        /// <summary>
        /// A new Guid per instance gives each server its own folder, which is passed on the command
        /// line and deleted recursively in Dispose.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "CfmArchivistTests-" + Guid.NewGuid());

        public StandInServerProcess(string options = "")
        {
            // The port is chosen here and passed as the first argument, so Address is known before
            // the server process starts.
            int port = StorageServersFixture.FreePort();
            Address = "127.0.0.1:" + port;
            // The server's assembly is found through a type it contains and run under mono with
            // the port, the folder and any extra options such as "--capacity=100".
            string exe = typeof(CfmStorageServer.CfmStorageServerHost).Assembly.Location;
            process = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\" {3}", exe, port, Folder, options))
                { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            // Blocks on the server's first output line and fails unless it contains "listening",
            // so no client connects before the server is ready.
            Assert.Contains("listening", process.StandardOutput.ReadLine());
        }

        public void Dispose()
        {
            // Waits for the exit after the kill, so the server process is gone before its folder
            // is deleted.
            process.Kill();
            process.WaitForExit();
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>The archivist started as the program's start starts it, against a source and an archive stand-in server.</summary>
    public class ArchivistTests
    {
        /// <summary>
        /// Keys are "stream/file": the EEG stream has two files and StudyMarkers has one, which the
        /// progress checks rely on (two streams in total, two files in EEG).
        /// </summary>
        static readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>
        {
            { "EEG/0001.dat", new byte[] { 1, 2, 3, 4 } },
            { "EEG/0002.dat", new byte[] { 5, 6, 7 } },
            { "StudyMarkers/0001.xml", new byte[] { 9 } },
        };

        /// <summary>Writes a study with the files above at the location through the client wrappers and queues it.</summary>
        static Guid QueueStudy(string address)
        {
            // Each key's first segment becomes the stream id and the whole key becomes the file
            // path; the copy is closed before a second connection adds the returned study's Guid
            // to the archive queue.
            ICfmStudyCopyDestinationWrapper writer = CfmClientClassFactory.CreateStudyCopyDestinationWrapper(5, 10);
            CfmStudyInfo study = writer.CreateCopyDestination(address, new CfmStudyInfo { Guid = Guid.NewGuid() }, true, false);
            foreach (var file in files)
                writer.WriteFile(file.Key.Split('/')[0], new CfmDataStreamFileInfo { FullFilePath = file.Key }, file.Value);
            writer.CloseCopyDestination(true);
            ICfmLocationWrapper location = CfmClientClassFactory.CreateLocationWrapper(5, 10);
            location.Connect(address);
            location.AddToArchiveQueue(study.Guid);
            location.Disconnect();
            return study.Guid;
        }

        /// <summary>
        /// Polls every 200 ms and fails the test once 60 seconds have passed without the condition
        /// holding.
        /// </summary>
        static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(60), "the archivist did not get there in time");
                Thread.Sleep(200);
            }
        }

        /// <summary>StopInstance and Release end the worker thread well within the timeout (else Release waits it out).</summary>
        static void StopArchivist()
        {
            // One stopwatch times both the stop and the release, and the pair must take under 15
            // seconds; Instance must be null afterwards.
            Stopwatch watch = Stopwatch.StartNew();
            CfmArchivist.StopInstance();
            CfmArchivist.Release(30000);
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(15));
            Assert.Null(CfmArchivist.Instance);
        }

        [Fact]
        public void QueuedStudyIsArchivedFileByFile()
        {
            // The using disposes both servers, killing them and deleting their folders, even when
            // an assertion fails.
            using (StandInServerProcess source = new StandInServerProcess(), destination = new StandInServerProcess())
            {
                // The study is queued before the archivist exists, so it is already waiting when
                // the archivist first reads the queue.
                Guid guid = QueueStudy(source.Address);
                var alerts = new List<CfmAlertItemArchivist>();
                var progress = new List<CfmArchivistProgress>();
                CfmArchivist.Initialize(source.Address, destination.Address, 5, 10, 5, 10);
                CfmArchivist archivist = CfmArchivist.Instance;
                // The lists are locked because the handlers and the WaitFor condition may run on
                // different threads.
                archivist.AlertChanged += (s, e) => { lock (alerts) alerts.Add((CfmAlertItemArchivist)e.EventPayload); };
                archivist.ProgressChanged += (s, e) => { lock (progress) progress.Add(archivist.Progress); }; // a copy: the event hands on the one object the archivist updates
                // The finally stops the archivist even when WaitFor fails, so the static instance
                // never outlives the test.
                try
                {
                    // Watched through the archivist alone, so that no other client connects meanwhile.
                    WaitFor(() => { lock (progress) return progress.Count > 0 && progress.Last() == null
                        && (archivist.DestinationLocationStudiesList ?? new CfmStudyInfo[0]).Any(); });
                }
                finally
                {
                    StopArchivist();
                }
                ICfmLocationWrapper sourceLocation = CfmClientClassFactory.CreateLocationWrapper(5, 10);
                sourceLocation.Connect(source.Address);
                // After the stop, the source study must be flagged eArchived and carry exactly one
                // archive entry (Single throws otherwise); that entry's StudyGuid names the copy
                // at the destination.
                Assert.Equal(ECfmStudyFlagArchive.eArchived, sourceLocation.GetStudyInfo(guid).StudyFlags.ArchiveFlag);
                Guid archived = sourceLocation.GetStudyInfo(guid).Archives.Single().StudyGuid;
                Assert.Empty(sourceLocation.GetArchiveQueue());
                sourceLocation.Disconnect();

                // Every file is at the archive location as it was at the source.
                ICfmStudyCopySourceWrapper archive = CfmClientClassFactory.CreateStudyCopySourceWrapper(5, 10);
                Assert.Equal(ECfmStudyOrigin.ARCHIVE, archive.ConnectStudyCopySource(destination.Address, archived).StudyOrigin);
                // Keys are rebuilt as the stream id plus the last segment of the stored path,
                // split on either slash, so they can be compared with the keys of files whatever
                // separator the server keeps.
                var copied = archive.GetStudyContent(null, DateTime.MinValue).StreamsInfo
                    .SelectMany(s => s.StreamFiles.Select(f => new { Key = s.StreamId + "/" + f.FullFilePath.Split('/', '\\').Last(), Data = archive.ReadFile(s.StreamId, f) }))
                    .ToDictionary(f => f.Key, f => f.Data);
                archive.DisconnectStudyCopySource();
                Assert.Equal(files.Keys.OrderBy(k => k), copied.Keys.OrderBy(k => k));
                foreach (var file in files) Assert.Equal(file.Value, copied[file.Key]);

                // Progress went stream by stream and file by file, and was cleared at the end.
                Assert.Contains(progress, p => p != null && p.SourceStudyStreamsTotal == 2 && p.CurrentStreamId == "EEG" && p.CurrentStreamFilesTotal == 2 && p.CurrentStreamFilesCopied == 2);
                // Both stream counts must have reached 2 at some event, and the final event must
                // have cleared the progress to null.
                Assert.Contains(progress, p => p != null && p.SourceStudyStreamsCopied == 2);
                Assert.Null(progress.Last());
                // Connecting went through at the first try, and the stop cleared the destination's list.
                Assert.DoesNotContain(alerts, a => a.AlertLevel == ECfmAlertLevel.cfmAlertLevel_High);
                // No high-level alert may appear, but a DontReport alert must.
                Assert.Contains(alerts, a => a.Reason == ECfmArchivistAlertReason.DontReport);
                Assert.Null(archivist.DestinationLocationStudiesList);
            }
        }

        [Fact]
        public void StudyBiggerThanTheDestinationsFreeSpaceIsNotArchived()
        {
            // Only the destination gets the "--capacity=100" option; the source runs without one.
            using (StandInServerProcess source = new StandInServerProcess(), destination = new StandInServerProcess("--capacity=100"))
            {
                Guid guid = QueueStudy(source.Address);
                // The handler sets this event on the first high-level StudyTooBigForDestination
                // alert, and the test waits up to 30 seconds for it.
                var tooBig = new ManualResetEvent(false);
                CfmArchivist.Initialize(source.Address, destination.Address, 5, 10, 5, 10);
                try
                {
                    CfmArchivist.Instance.AlertChanged += (s, e) =>
                    {
                        var alert = (CfmAlertItemArchivist)e.EventPayload;
                        if (alert.AlertLevel == ECfmAlertLevel.cfmAlertLevel_High && alert.Reason == ECfmArchivistAlertReason.StudyTooBigForDestination) tooBig.Set();
                    };
                    Assert.True(tooBig.WaitOne(TimeSpan.FromSeconds(30)));
                }
                finally
                {
                    StopArchivist();
                }
                ICfmLocationWrapper sourceLocation = CfmClientClassFactory.CreateLocationWrapper(5, 10);
                sourceLocation.Connect(source.Address);
                // The refused study must remain a Candidate at the source, and the destination
                // must hold no studies at all.
                Assert.Equal(ECfmStudyFlagArchive.Candidate, sourceLocation.GetStudyInfo(guid).StudyFlags.ArchiveFlag);
                sourceLocation.Disconnect();
                ICfmLocationWrapper destinationLocation = CfmClientClassFactory.CreateLocationWrapper(5, 10);
                destinationLocation.Connect(destination.Address);
                Assert.Empty(destinationLocation.GetStudies());
                destinationLocation.Disconnect();
            }
        }
    }
}
