// Stand-in for the recording/storage server (it commands the amplifier and isn't rebuilt): the
// location's storage. A study is a folder Studies/<guid> holding Study.xml (its CfmStudyInfo) and a
// folder per stream with a file per stream file; the trash is Trash/<guid>, a destination study
// being written is Incoming/<guid>; snapshots and reports are files under Snapshots/ and Reports/.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceModel;
using CfmClient.CfmServerReference;
using CfmShared.Data;
using CfmShared.Exceptions;

namespace CfmStorageServer
{
    public class CfmStorage
    {
        const string STUDY_FILE = "Study.xml";
        const string FIRMWARE_VERSION = "1.0";

        readonly List<ICfmLocationCallback> locationClients = new List<ICfmLocationCallback>();
        readonly List<CfmStorageService> studySessions = new List<CfmStorageService>();

        public string Root { get; private set; }

        /// <summary>Size of the location's medium when it is smaller than its drive (a small archive disk), else null.</summary>
        public long? CapacityBytes { get; set; }

        public CfmStorage(string root)
        {
            Root = Path.GetFullPath(root);
            foreach (string folder in new[] { "Studies", "Trash", "Incoming", "Snapshots", "Reports", "Headbox" })
                Directory.CreateDirectory(Path.Combine(Root, folder));
            if (!File.Exists(FirmwareFile)) File.WriteAllText(FirmwareFile, FIRMWARE_VERSION);
        }

        internal string Folder(string area, Guid guid)
        {
            return Path.Combine(Root, area, guid.ToString());
        }

        string FirmwareFile
        {
            get { return Path.Combine(Root, "Headbox", "Firmware.txt"); }
        }

        #region study files

        /// <param name="recordedLength">Whether the recorded periods are filled from the study's slices (read from their files).</param>
        internal CfmStudyInfo ReadInfo(string studyFolder, bool recordedLength = true)
        {
            string file = Path.Combine(studyFolder, STUDY_FILE);
            if (!File.Exists(file)) return null;
            CfmStudyInfo info;
            using (FileStream stream = File.OpenRead(file))
                info = (CfmStudyInfo)new DataContractSerializer(typeof(CfmStudyInfo)).ReadObject(stream);
            info.ApproximateStudySizeBytes = Directory.GetFiles(studyFolder, "*", SearchOption.AllDirectories).Sum(f => new FileInfo(f).Length);
            if (Path.GetFileName(Path.GetDirectoryName(studyFolder)) == "Trash") info.StudyFlags.LifetimeFlag = ECfmStudyFlagLifetime.Trashed;
            CfmTimelineSlice[] slices = recordedLength ? RecordedSlices(studyFolder) : new CfmTimelineSlice[0];
            info.ApproximateStudyRecordingPeriod = slices.Length == 0 ? (TimeSpan?)null : TimeSpan.FromTicks(slices.Sum(s => s.TimeFrame.Period.Ticks));
            info.ApproximateTotalStudyPeriod = slices.Length == 0 ? (TimeSpan?)null : slices.Max(s => s.TimeFrame.End) - slices.Min(s => s.TimeFrame.Start);
            // The sessions open now, not a state that a rewritten info carried into the file.
            info.StudyConnectionState = ECfmStudyConnectionState.None;
            foreach (CfmStorageService session in StudySessions(info.Guid)) info.StudyConnectionState |= session.ConnectionState;
            return info;
        }

        /// <summary>The CFM slices the study holds (the frames of its TimelineCfm stream).</summary>
        static CfmTimelineSlice[] RecordedSlices(string studyFolder)
        {
            string stream = Path.Combine(studyFolder, "TimelineCfm");
            if (!Directory.Exists(stream)) return new CfmTimelineSlice[0];
            return Directory.GetFiles(stream).Select(CfmStorageService.ReadFrame).Where(f => f != null)
                .SelectMany(f => (f["TimelineCfm"] as CfmStreamTemplate<CfmTimelineSlice>)?.GetInternalData<CfmTimelineSlice>() ?? new CfmTimelineSlice[0]).ToArray();
        }

        /// <summary>Written beside the study file, then put in its place: a reader sees the old file or the new one, never a part.</summary>
        internal void WriteInfo(string studyFolder, CfmStudyInfo info)
        {
            Directory.CreateDirectory(studyFolder);
            string file = Path.Combine(studyFolder, STUDY_FILE);
            using (FileStream stream = File.Create(file + ".new"))
                new DataContractSerializer(typeof(CfmStudyInfo)).WriteObject(stream, info);
            if (File.Exists(file)) File.Replace(file + ".new", file, null);
            else File.Move(file + ".new", file);
        }

        /// <summary>The folder of a stored study (active or trashed), or null.</summary>
        internal string FindStudy(Guid guid)
        {
            foreach (string area in new[] { "Studies", "Trash" })
                if (File.Exists(Path.Combine(Folder(area, guid), STUDY_FILE))) return Folder(area, guid);
            return null;
        }

        CfmStudyInfo[] ReadAll(string area, bool recordedLength = true)
        {
            return Directory.GetDirectories(Path.Combine(Root, area)).Select(f => ReadInfo(f, recordedLength)).Where(i => i != null).ToArray();
        }

        #endregion

        #region location

        /// <summary>The active studies and the trashed ones (flagged Trashed), as the Tools' trash list reads them.</summary>
        public CfmStudyInfo[] GetStudies()
        {
            lock (this) return ReadAll("Studies").Concat(ReadAll("Trash")).ToArray();
        }

        public CfmStudyInfo GetStudyInfo(Guid guid)
        {
            lock (this)
            {
                string folder = FindStudy(guid);
                return folder == null ? null : ReadInfo(folder);
            }
        }

        public CfmStudyInfo[] GetArchiveQueue()
        {
            lock (this) return ReadAll("Studies").Where(i => InArchiveQueue(i.StudyFlags.ArchiveFlag)).ToArray();
        }

        internal static bool InArchiveQueue(ECfmStudyFlagArchive flag)
        {
            return flag == ECfmStudyFlagArchive.Candidate || flag == ECfmStudyFlagArchive.Archiving
                || flag == ECfmStudyFlagArchive.ArchivingStarted || flag == ECfmStudyFlagArchive.ArchivingStarted2;
        }

        /// <summary>The location's name (its folder), its studies and trash counted and sized, its drive's space.</summary>
        public CfmLocationInfo GetLocationInfo()
        {
            CfmStudyInfo[] active, trashed;
            lock (this)
            {
                active = ReadAll("Studies", false);
                trashed = ReadAll("Trash", false);
            }
            // Contract version 1: the contract the client's generated reference holds (EDF and XML reports included).
            return new CfmLocationInfo(Root)
            {
                ContractVersion = 1,
                NumberOfActiveStudies = active.Length,
                NumberOfTrashedStudies = trashed.Length,
                TotalActiveStudiesSpaceBytes = active.Sum(i => i.ApproximateStudySizeBytes),
                TotalTrashedStudiesSpaceBytes = trashed.Sum(i => i.ApproximateStudySizeBytes),
                TotalLocationSpaceBytes = CapacityBytes ?? Drive.TotalSize,
                TotalLocationAvailableSpaceBytes = GetFreeSpaceBytes()
            };
        }

        public long GetFreeSpaceBytes()
        {
            if (!CapacityBytes.HasValue) return Drive.AvailableFreeSpace;
            long used = Directory.GetFiles(Root, "*", SearchOption.AllDirectories).Sum(f => new FileInfo(f).Length);
            return Math.Max(0, Math.Min(Drive.AvailableFreeSpace, CapacityBytes.Value - used));
        }

        DriveInfo Drive
        {
            get
            {
                return DriveInfo.GetDrives().Where(d => Root.StartsWith(d.RootDirectory.FullName))
                    .OrderByDescending(d => d.RootDirectory.FullName.Length).First();
            }
        }

        public void SendToTrash(Guid guid)
        {
            lock (this) MoveStudy(guid, "Studies", "Trash");
            StudiesListChanged();
        }

        public void RestoreFromTrash(Guid guid)
        {
            lock (this) MoveStudy(guid, "Trash", "Studies");
            StudiesListChanged();
        }

        void MoveStudy(Guid guid, string fromArea, string toArea)
        {
            if (!Directory.Exists(Folder(fromArea, guid)))
                throw new FaultException(string.Format("Study {0} is not in {1}.", guid, fromArea));
            Directory.Move(Folder(fromArea, guid), Folder(toArea, guid));
        }

        public void DeleteFromTrash(Guid guid)
        {
            lock (this)
            {
                if (!Directory.Exists(Folder("Trash", guid)))
                {
                    string message = string.Format("Study {0} cannot be deleted because it is not in the trash.", guid);
                    throw new FaultException<CfmExceptionCannotDeleteStudy>(new CfmExceptionCannotDeleteStudy(message), message);
                }
                Directory.Delete(Folder("Trash", guid), true);
            }
            StudiesListChanged();
        }

        /// <summary>Sets the archive flag of a stored study and returns its info (null if it isn't stored).</summary>
        internal CfmStudyInfo SetArchiveFlag(Guid guid, ECfmStudyFlagArchive flag)
        {
            CfmStudyInfo info;
            lock (this)
            {
                string folder = FindStudy(guid);
                info = folder == null ? null : ReadInfo(folder);
                if (info == null) return null;
                info.StudyFlags.ArchiveFlag = flag;
                WriteInfo(folder, info);
            }
            StudiesListChanged();
            return info;
        }

        public string SaveSnapshot(byte[] serializedImage, string description)
        {
            string name = string.Format("Snapshot_{0:yyyyMMdd_HHmmss_fff}.png", DateTime.Now);
            try
            {
                using (MemoryStream stream = new MemoryStream(serializedImage))
                using (Image image = (Image)new BinaryFormatter().Deserialize(stream))
                    image.Save(Path.Combine(Root, "Snapshots", name), ImageFormat.Png);
                File.WriteAllText(Path.Combine(Root, "Snapshots", name + ".txt"), description ?? string.Empty);
            }
            catch (Exception ex)
            {
                throw new FaultException<CfmExceptionErrorWritingFile>(new CfmExceptionErrorWritingFile(ex.Message), ex.Message);
            }
            LocationInfoChanged();
            return name;
        }

        public string SaveReportData(DateTime reportTimeStamp, byte[] data, string description, int startIndex, int count, bool newFile, ECfmReportFileType fileType)
        {
            // One export writes a file per stream (and its study info) under one time stamp; the description names each.
            string name = string.Format("Report_{0:yyyyMMdd_HHmmss}_{2}.{1}", reportTimeStamp, fileType == ECfmReportFileType.European_Data_Format ? "edf" : fileType.ToString().ToLowerInvariant(),
                string.Concat((description ?? string.Empty).Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c)));
            string file = Path.Combine(Root, "Reports", name);
            try
            {
                using (FileStream stream = new FileStream(file, newFile ? FileMode.Create : FileMode.Append))
                    stream.Write(data, startIndex, count);
                if (newFile) File.WriteAllText(file + ".txt", description ?? string.Empty);
            }
            catch (Exception ex)
            {
                throw new FaultException<CfmExceptionErrorWritingFile>(new CfmExceptionErrorWritingFile(ex.Message), ex.Message);
            }
            LocationInfoChanged();
            return name;
        }

        #endregion

        #region callbacks

        internal void AddLocationClient(ICfmLocationCallback client)
        {
            lock (locationClients) locationClients.Add(client);
        }

        internal void RemoveLocationClient(ICfmLocationCallback client)
        {
            lock (locationClients) locationClients.Remove(client);
        }

        /// <summary>Raises studies-list-changed and location-info-changed to every connected location client.</summary>
        internal void StudiesListChanged()
        {
            CfmStudyInfo[] studies = GetStudies();
            ToLocationClients(c => c.OnStudiesListChanged(studies));
            LocationInfoChanged();
        }

        void LocationInfoChanged()
        {
            CfmLocationInfo info = GetLocationInfo();
            ToLocationClients(c => c.OnLocationInfoChanged(info));
        }

        void ToLocationClients(Action<ICfmLocationCallback> call)
        {
            ICfmLocationCallback[] clients;
            lock (locationClients) clients = locationClients.ToArray();
            foreach (ICfmLocationCallback client in clients)
            {
                try { call(client); }
                catch { RemoveLocationClient(client); }
            }
        }

        internal void AddStudySession(CfmStorageService session)
        {
            lock (studySessions) studySessions.Add(session);
            StudySessionsChanged(session.StudyGuid);
        }

        internal void RemoveStudySession(CfmStorageService session)
        {
            bool removed;
            lock (studySessions) removed = studySessions.Remove(session);
            if (removed) StudySessionsChanged(session.StudyGuid);
        }

        internal CfmStorageService[] StudySessions(Guid guid)
        {
            lock (studySessions) return studySessions.Where(s => s.StudyGuid == guid).ToArray();
        }

        void StudySessionsChanged(Guid guid)
        {
            CfmStorageService[] sessions = StudySessions(guid);
            foreach (CfmStorageService session in sessions)
                session.Raise(c => c.OnNumberOfExternalConnectionsChanged(sessions.Length - 1));
        }

        /// <summary>Raises a study callback to every client that opened the study.</summary>
        internal void ToStudyClients(Guid guid, Action<ICfmStudyCallback> call)
        {
            foreach (CfmStorageService session in StudySessions(guid))
                session.Raise(call);
        }

        #endregion

        #region headbox (the amplifier this server commands)

        internal bool IsHeadboxConfigured()
        {
            return File.Exists(FirmwareFile);
        }

        internal CfmStorageService HeadboxOwner { get; set; }

        internal bool Sampling { get; set; }

        readonly DateTime clockOrigin = DateTime.Now;

        /// <summary>How many seconds the server's clock (its time and the headbox's) runs per second; a run or test may speed it up.</summary>
        public double ClockSpeed { get; set; } = 1;

        internal DateTime Now
        {
            get { return clockOrigin + TimeSpan.FromTicks((long)((DateTime.Now - clockOrigin).Ticks * ClockSpeed)); }
        }

        /// <summary>Makes the sampling headbox stop as if it had failed.</summary>
        public void StopSamplingUnexpectedly()
        {
            CfmStorageService owner = HeadboxOwner;
            if (owner != null) owner.StopSamplingUnexpectedly();
        }

        /// <summary>Raises an alert in the recording study, as the headbox's and server's checks would.</summary>
        public void RaiseAlert(ECfmAlertCategory category, ECfmAlertLevel level, string text)
        {
            CfmStorageService owner = HeadboxOwner;
            if (owner != null) owner.SetAlert(new CfmAlertItem { AlertCategory = category, AlertLevel = level, CategoryLatch = level, AlertId = text, Name = text, Description = text });
        }

        internal bool IsFirmwareUpdateRequired()
        {
            return File.ReadAllText(FirmwareFile).Trim() != FIRMWARE_VERSION;
        }

        /// <summary>Writes the server's firmware image to the headbox in chunks, reporting each one.</summary>
        internal void UploadFirmware(Action<int, int> progress)
        {
            byte[] image = new byte[64 * 1024];
            using (FileStream stream = File.Create(Path.Combine(Root, "Headbox", "Firmware.bin")))
                for (int written = 0; written < image.Length; written += 4096)
                {
                    stream.Write(image, written, 4096);
                    progress(image.Length, written + 4096);
                }
            File.WriteAllText(FirmwareFile, FIRMWARE_VERSION);
        }

        #endregion
    }
}
