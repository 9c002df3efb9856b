using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CfmClient;
using CfmShared.Data;
using CfmShared.Exceptions;
using CfmStorageServer;
using Xunit;

namespace CfmTests
{
    /// <summary>Two stand-in storage servers (a source and a destination location) on free loopback ports.</summary>
    public sealed class StorageServersFixture : IDisposable
    {
        public readonly string Source, Destination, SourceFolder, DestinationFolder;
        readonly CfmStorageServerHost[] hosts;
        /// <summary>
        /// Unique per fixture; only the in-process servers put their folders under it.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "CfmTests-" + Guid.NewGuid());

        /// <summary>
        /// Starts empty so that Dispose's loop does nothing when the servers run in the test
        /// process.
        /// </summary>
        readonly StandInServerProcess[] processes = new StandInServerProcess[0];

        /// <summary>
        /// xUnit uses this public parameterless constructor, so class fixtures get in-process
        /// servers.
        /// </summary>
        public StorageServersFixture() : this(false)
        {
        }

        /// <param name="ownProcesses">
        /// Each server in its own process, as the program meets them. In the test process, Mono's
        /// net.tcp loops of both servers hold the thread pool's threads, and work the window queues
        /// (a BackgroundWorker's) waits behind them.
        /// </param>
        internal StorageServersFixture(bool ownProcesses)
        {
            if (ownProcesses)
            {
                processes = new[] { new StandInServerProcess(), new StandInServerProcess() };
                // No in-process hosts in this mode; the empty array keeps Dispose's loop valid.
                hosts = new CfmStorageServerHost[0];
                Source = processes[0].Address;
                SourceFolder = processes[0].Folder;
                Destination = processes[1].Address;
                DestinationFolder = processes[1].Folder;
                return;
            }
            SourceFolder = Path.Combine(root, "source");
            DestinationFolder = Path.Combine(root, "destination");
            // Both ports are picked before either host is created, so each host gets a port
            // distinct from the other.
            int sourcePort = FreePort(), destinationPort = FreePort();
            hosts = new[] { new CfmStorageServerHost(sourcePort, SourceFolder), new CfmStorageServerHost(destinationPort, DestinationFolder) };
            Source = "127.0.0.1:" + sourcePort;
            Destination = "127.0.0.1:" + destinationPort;
        }

        public static int FreePort()
        {
            // Port 0 lets the system assign a free loopback port; the listener is stopped right
            // after reading it, so the port is free for the caller.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            foreach (CfmStorageServerHost host in hosts) host.Dispose();
            foreach (StandInServerProcess process in processes) process.Dispose();
            // root may never have been created, for example when the servers run as separate
            // processes, hence the check.
            if (Directory.Exists(root))
                Directory.Delete(root, true);
        }
    }

    public class StorageServerTests : IClassFixture<StorageServersFixture>
    {
        readonly StorageServersFixture servers;

        public StorageServerTests(StorageServersFixture servers)
        {
            this.servers = servers;
        }

        static ICfmLocationWrapper ConnectLocation(string address)
        {
            // Connect throws if no server answers; FailedConnectLeavesWrapperDisconnected relies
            // on that.
            ICfmLocationWrapper location = CfmClientClassFactory.CreateLocationWrapper(5, 10);
            location.Connect(address);
            return location;
        }

        static Guid NewStudy(string address)
        {
            ICfmStudyWrapper study = CfmClientClassFactory.CreateStudyWrapper(5, 10);
            // The returned info carries the Guid given to the new study; the wrapper is
            // disconnected right after, as only the Guid is needed.
            CfmStudyInfo created = study.CreateStudy(address, new CfmStudyInfo { StudyOrigin = ECfmStudyOrigin.Recorded });
            study.Disconnect();
            return created.Guid;
        }

        [Fact]
        public void ConnectListsStudiesAndReportsNewOnes()
        {
            ICfmLocationWrapper location = ConnectLocation(servers.Source);
            ManualResetEvent listChanged = new ManualResetEvent(false);
            CfmStudyInfo[] reported = null;
            // The handler is attached before the study is created, so the change notification
            // cannot arrive before anyone listens.
            location.StudiesListChanged += (s, e) => { reported = e.StudiesList; listChanged.Set(); };

            // The study is created through a separate wrapper; the connected location wrapper
            // learns of it only through its event.
            Guid guid = NewStudy(servers.Source);

            Assert.Contains(location.GetStudies(), i => i.Guid == guid);
            // The notification arrives asynchronously, so the test waits up to 5 s for it.
            Assert.True(listChanged.WaitOne(5000));
            Assert.Contains(reported, i => i.Guid == guid);
            location.Disconnect();
        }

        [Fact]
        public void CreatedStudyInfoIsReadBackWithItsRecordedLength()
        {
            Guid guid = RecordedStudy.Create(servers.Source, 90, 1).Guid;

            ICfmStudyWrapper study = CfmClientClassFactory.CreateStudyWrapper(5, 10);
            // A subscription type of None opens the study without subscribing to its data.
            CfmStudyInfo opened = study.Connect(servers.Source, guid, ECfmStudyDataSubscriptionType.None);
            CfmStudyInfo info = study.GetStudyInfo();
            study.Disconnect();

            Assert.Equal(guid, opened.Guid);
            Assert.Equal(ECfmStudyOrigin.Recorded, info.StudyOrigin);
            Assert.Equal(ECfmStudyFlagLifetime.Session, info.StudyFlags.LifetimeFlag);
            Assert.Equal(TimeSpan.FromMinutes(90), info.ApproximateStudyRecordingPeriod);
            ICfmLocationWrapper location = ConnectLocation(servers.Source);
            // The study list reports the same 90 minutes as its total period as the study info
            // does as its recording period.
            Assert.Equal(TimeSpan.FromMinutes(90), location.GetStudies().Single(i => i.Guid == guid).ApproximateTotalStudyPeriod);
            location.Disconnect();
        }

        [Fact]
        public void TrashRestoreAndDelete()
        {
            Guid guid = NewStudy(servers.Source);
            ICfmLocationWrapper location = ConnectLocation(servers.Source);

            location.SendToTrash(guid);
            // Trashing keeps the study in the list but sets its lifetime flag to Trashed.
            Assert.Equal(ECfmStudyFlagLifetime.Trashed, location.GetStudies().Single(i => i.Guid == guid).StudyFlags.LifetimeFlag);
            location.RestoreFromTrash(guid);
            Assert.Contains(location.GetStudies(), i => i.Guid == guid);
            // DeleteFromTrash is called on a trashed study, so it is sent to the trash again
            // first.
            location.SendToTrash(guid);
            location.DeleteFromTrash(guid);
            // GetStudyInfo returns null for a study that has been deleted.
            Assert.Null(location.GetStudyInfo(guid));
            location.Disconnect();
        }

        [Fact]
        public void ArchiveQueueAddAndRemove()
        {
            Guid guid = NewStudy(servers.Source);
            ICfmLocationWrapper location = ConnectLocation(servers.Source);

            location.AddToArchiveQueue(guid);
            // Queued studies carry the Candidate archive flag.
            Assert.Equal(ECfmStudyFlagArchive.Candidate, location.GetArchiveQueue().Single(i => i.Guid == guid).StudyFlags.ArchiveFlag);
            location.RemoveFromArchiveQueue(guid);
            Assert.DoesNotContain(location.GetArchiveQueue(), i => i.Guid == guid);
            location.Disconnect();
        }

        [Fact]
        public void SnapshotIsSavedAsImageFile()
        {
            ICfmLocationWrapper location = ConnectLocation(servers.Destination);
            string name;
            using (Bitmap snapshot = new Bitmap(8, 6))
                name = location.SaveSnapshot(snapshot, "trend at 10:00");
            location.Disconnect();

            // Image.FromFile holds the file open; the using block releases it.
            using (Image saved = Image.FromFile(Path.Combine(servers.DestinationFolder, "Snapshots", name)))
                Assert.Equal(new Size(8, 6), saved.Size);
        }

        [Fact]
        public void StudyIsCopiedFileByFileToDestination()
        {
            Guid guid = NewStudy(servers.Source);
            byte[] content = { 1, 2, 3, 4 };
            string studyFolder = Path.Combine(servers.SourceFolder, "Studies", guid.ToString());
            Directory.CreateDirectory(Path.Combine(studyFolder, "EEG"));
            Directory.CreateDirectory(Path.Combine(studyFolder, "StudyMarkers"));
            File.WriteAllBytes(Path.Combine(studyFolder, "EEG", "0001.dat"), content);
            File.WriteAllBytes(Path.Combine(studyFolder, "StudyMarkers", "0001.xml"), new byte[] { 9 });

            ICfmStudyCopySourceWrapper source = CfmClientClassFactory.CreateStudyCopySourceWrapper(5, 10);
            ICfmStudyCopyDestinationWrapper destination = CfmClientClassFactory.CreateStudyCopyDestinationWrapper(5, 10);
            CfmStudyInfo sourceInfo = source.ConnectStudyCopySource(servers.Source, guid);
            Guid copyGuid = destination.CreateCopyDestination(servers.Destination, sourceInfo, true, false).Guid;
            CfmStudyContent studyContent = source.GetStudyContent(new string[0], DateTime.MinValue);
            foreach (CfmDataStreamContentItemInfo stream in studyContent.StreamsInfo)
                foreach (CfmDataStreamFileInfo file in stream.StreamFiles)
                    destination.WriteFile(stream.StreamId, file, source.ReadFile(stream.StreamId, file));
            destination.CloseCopyDestination(true);
            source.DisconnectStudyCopySource();
            // The close is one-way: the destination takes the study in once the message reaches it.
            for (DateTime end = DateTime.Now.AddSeconds(20); !Directory.Exists(Path.Combine(servers.DestinationFolder, "Studies", copyGuid.ToString())) && DateTime.Now < end; )
                Thread.Sleep(20);

            Assert.Equal(new[] { "EEG", "StudyMarkers" }, studyContent.StreamsInfo.Select(s => s.StreamId));
            ICfmStudyCopySourceWrapper copy = CfmClientClassFactory.CreateStudyCopySourceWrapper(5, 10);
            // A study created as a copy destination reports the COPY origin.
            Assert.Equal(ECfmStudyOrigin.COPY, copy.ConnectStudyCopySource(servers.Destination, copyGuid).StudyOrigin);
            // Asking for "EEG" alone returns just that stream, with its single file.
            CfmDataStreamContentItemInfo eeg = copy.GetStudyContent(new[] { "EEG" }, DateTime.MinValue).StreamsInfo.Single();
            Assert.Equal(content, copy.ReadFile("EEG", eeg.StreamFiles.Single()));
            copy.DisconnectStudyCopySource();
        }

        [Fact]
        public void OpeningMissingStudyThrowsSharedException()
        {
            ICfmStudyWrapper study = CfmClientClassFactory.CreateStudyWrapper(5, 10);
            // An unknown Guid is reported as CfmExceptionSuccessiveAccessDenied, not as a generic
            // fault.
            Assert.Throws<CfmExceptionSuccessiveAccessDenied>(() => study.Connect(servers.Source, Guid.NewGuid(), ECfmStudyDataSubscriptionType.None));
            study.Disconnect();
        }

        [Fact]
        public void FailedConnectLeavesWrapperDisconnected()
        {
            ICfmLocationWrapper location = CfmClientClassFactory.CreateLocationWrapper(2, 2);
            // A freshly freed port has no server on it, so Connect fails.
            Assert.ThrowsAny<Exception>(() => location.Connect("127.0.0.1:" + StorageServersFixture.FreePort()));
            Assert.False(location.IsConnected);
            // Disconnect can still be called after a failed connect.
            location.Disconnect();
        }
    }
}
