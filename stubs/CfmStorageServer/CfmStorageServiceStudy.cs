// Stand-in for the recording/storage server (it commands the amplifier and isn't rebuilt): a study
// session of ICfmStudy (a created, opened, source or destination study), answered from the study's
// folder, with the headbox (amplifier) operations the session commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml;
using CfmClient.CfmServerReference;
using CfmShared.Data;
using CfmShared.Exceptions;

namespace CfmStorageServer
{
    partial class CfmStorageService
    {
        ICfmStudyCallback studyCallback;
        string folder;
        bool readOnly;
        bool created;
        ECfmStudyAccessLevel? sourceAccess;
        CfmStudyInfo archive;
        CfmHeadboxSampling sampling;
        Tuple<byte, string> samplingConfiguration;

        internal Guid StudyGuid { get; private set; }

        /// <summary>How this session holds its study (shown in the study's StudyConnectionState).</summary>
        internal ECfmStudyConnectionState ConnectionState
        {
            get
            {
                if (storage.HeadboxOwner == this && storage.Sampling) return ECfmStudyConnectionState.OpenedForSampling;
                if (sourceAccess == ECfmStudyAccessLevel.ARCHIVING) return ECfmStudyConnectionState.OpenedForArchiving;
                return created ? ECfmStudyConnectionState.OpenedForWriting : ECfmStudyConnectionState.OpenedForReading;
            }
        }

        #region opening and closing

        public CfmStudyInfo CreateStudy(CfmStudyInfo studyInformation)
        {
            Guid guid = studyInformation.Guid == Guid.Empty ? Guid.NewGuid() : studyInformation.Guid;
            lock (storage)
            {
                if (storage.FindStudy(guid) != null)
                    throw new FaultException(string.Format("Study {0} already exists.", guid));
                studyInformation.Guid = guid;
                if (studyInformation.StudyFlags == null) studyInformation.StudyFlags = new CfmStudyFlags();
                if (studyInformation.StudyOrigin == ECfmStudyOrigin.Recorded)
                    studyInformation.StudyFlags.LifetimeFlag = ECfmStudyFlagLifetime.Session;
                storage.WriteInfo(storage.Folder("Studies", guid), studyInformation);
            }
            created = true;
            Open(guid, storage.Folder("Studies", guid), false);
            storage.StudiesListChanged();
            return GetStudyInfo();
        }

        public CfmStudyInfo OpenStudy(Guid studyToOpen, ECfmStudyDataSubscriptionType subscriptionTypes)
        {
            Open(studyToOpen, FindActiveStudy(studyToOpen), false);
            return GetStudyInfo();
        }

        public CfmStudyInfo OpenSourceStudy(Guid studyToOpen, ECfmStudyAccessLevel access)
        {
            string studyFolder = FindActiveStudy(studyToOpen);
            if (access == ECfmStudyAccessLevel.ARCHIVING && storage.StudySessions(studyToOpen).Any(s => s.sourceAccess == access))
                throw AccessDenied(string.Format("Study {0} is already being archived.", studyToOpen));
            sourceAccess = access;
            Open(studyToOpen, studyFolder, true);
            if (access == ECfmStudyAccessLevel.ARCHIVING) storage.SetArchiveFlag(studyToOpen, ECfmStudyFlagArchive.Archiving);
            return GetStudyInfo();
        }

        public CfmStudyInfo CreateDestinationStudy(CfmStudyInfo original, ECfmStudyOrigin destinationOrigin, bool isAsIs, bool deidentify)
        {
            // A copy or an archive is a study of its own: its ancestors are the original's and the original.
            CfmStudyInfo info = original.Copy(true, destinationOrigin, deidentify);
            info.Guid = Guid.NewGuid();
            info.Ancestors = Appended(original.Ancestors, original);
            info.Archives = null;
            info.StudyFlags = new CfmStudyFlags();
            lock (storage)
            {
                if (storage.FindStudy(info.Guid) != null)
                {
                    string message = string.Format("Study {0} already exists at this location.", info.Guid);
                    throw new FaultException<CfmExceptionCannotOverrideExistingStudy>(new CfmExceptionCannotOverrideExistingStudy(message), message);
                }
                string incoming = storage.Folder("Incoming", info.Guid);
                try
                {
                    if (Directory.Exists(incoming)) Directory.Delete(incoming, true);
                    storage.WriteInfo(incoming, info);
                }
                catch (IOException ex)
                {
                    throw new FaultException<CfmExceptionErrorWritingFile>(new CfmExceptionErrorWritingFile(ex.Message), ex.Message);
                }
                studyCallback = OperationContext.Current.GetCallbackChannel<ICfmStudyCallback>();
                StudyGuid = info.Guid;
                folder = incoming;
            }
            return GetStudyInfo();
        }

        string FindActiveStudy(Guid guid)
        {
            string studyFolder = storage.Folder("Studies", guid);
            if (storage.ReadInfo(studyFolder, false) == null)
                throw AccessDenied(string.Format("Study {0} was not found at this location.", guid));
            return studyFolder;
        }

        /// <summary>A study's history (ancestors or archives) with the study added last, as a history names it: its data's version is its last change.</summary>
        static CfmStudyHistoryItem[] Appended(CfmStudyHistoryItem[] history, CfmStudyInfo study)
        {
            return (history ?? new CfmStudyHistoryItem[0]).Concat(new[] { new CfmStudyHistoryItem { StudyGuid = study.Guid, ItemOrigin = study.StudyOrigin, TimeStamp = new CfmStudyTimeStamp { DataVersionDateTime = study.LastModified } } }).ToArray();
        }

        static FaultException AccessDenied(string message)
        {
            return new FaultException<CfmExceptionSuccessiveAccessDenied>(new CfmExceptionSuccessiveAccessDenied(message), message);
        }

        void Open(Guid guid, string studyFolder, bool isReadOnly)
        {
            studyCallback = OperationContext.Current.GetCallbackChannel<ICfmStudyCallback>();
            StudyGuid = guid;
            folder = studyFolder;
            readOnly = isReadOnly;
            storage.AddStudySession(this);
        }

        public void CloseStudy()
        {
            Dispose();
        }

        public void CloseSourceStudy(bool setArchivingFlag)
        {
            // An archive made in full joins the source's archives.
            if (sourceAccess == ECfmStudyAccessLevel.ARCHIVING && setArchivingFlag && archive != null)
                lock (storage)
                {
                    CfmStudyInfo info = storage.ReadInfo(folder, false);
                    info.Archives = Appended(info.Archives, archive);
                    storage.WriteInfo(folder, info);
                }
            if (sourceAccess == ECfmStudyAccessLevel.ARCHIVING)
                storage.SetArchiveFlag(StudyGuid, setArchivingFlag ? ECfmStudyFlagArchive.eArchived : ECfmStudyFlagArchive.Candidate);
            Dispose();
        }

        public void CloseDestinationStudy(bool operationSucceeded)
        {
            lock (storage)
            {
                if (operationSucceeded)
                    Directory.Move(folder, storage.Folder("Studies", StudyGuid));
                else
                    Directory.Delete(folder, true);
            }
            if (operationSucceeded) storage.StudiesListChanged();
        }

        public CfmStudyInfo MarkSourceArchivingStarted(CfmStudyInfo destinationArchive)
        {
            // Only an archiving session starts the archive; a copy (export) leaves the flag alone.
            if (sourceAccess != ECfmStudyAccessLevel.ARCHIVING) return storage.GetStudyInfo(StudyGuid);
            archive = destinationArchive;
            return storage.SetArchiveFlag(StudyGuid, ECfmStudyFlagArchive.ArchivingStarted);
        }

        /// <summary>Calls this session's client back; a client that has gone leaves the study.</summary>
        internal void Raise(Action<ICfmStudyCallback> call)
        {
            try { call(studyCallback); }
            catch { storage.RemoveStudySession(this); }
        }

        #endregion

        #region session and headbox

        public int GetNumberOfExternalConnections()
        {
            return storage.StudySessions(StudyGuid).Length - 1;
        }

        public DateTime GetServerTime()
        {
            return storage.Now;
        }

        public bool IsHeadboxConfigured()
        {
            return storage.IsHeadboxConfigured();
        }

        public bool OpenHeadbox()
        {
            lock (storage)
            {
                if (storage.HeadboxOwner != null && storage.HeadboxOwner != this)
                    throw AccessDenied("The headbox is used by another session.");
                storage.HeadboxOwner = this;
            }
            return true;
        }

        public bool IsFirmwareUpdateRequired()
        {
            return storage.IsFirmwareUpdateRequired();
        }

        public void UploadFirmware()
        {
            int total = 0;
            storage.UploadFirmware((size, written) => { total = size; Raise(c => c.OnFirmwareUploadEvent(size, written, true, false)); });
            Raise(c => c.OnFirmwareUploadEvent(total, total, true, true));
        }

        public void HeadboxCheck()
        {
            bool ok = storage.HeadboxOwner == this && !storage.IsFirmwareUpdateRequired();
            Raise(c => c.OnHeadboxCheckEvent(ok, false));
            Raise(c => c.OnHeadboxCheckEvent(ok, true));
        }

        public void StartSampling(byte savedConfigurationId, string dataPathConfiguration)
        {
            if (storage.HeadboxOwner != this)
                throw new FaultException("The headbox has not been opened by this session.");
            if (sampling != null) sampling.Stop();
            storage.Sampling = true;
            storage.ToStudyClients(StudyGuid, c => c.OnSamplingStarted(savedConfigurationId, dataPathConfiguration));
            DateTime last = StreamFiles("TimelineCfm", DateTime.MinValue).Where(f => f.FileTimeInterval != null)
                .Select(f => f.FileTimeInterval.End).DefaultIfEmpty(storage.Now).Max();
            samplingConfiguration = Tuple.Create(savedConfigurationId, dataPathConfiguration);
            sampling = new CfmHeadboxSampling(savedConfigurationId, StudyGuid.GetHashCode(), last > storage.Now ? last : storage.Now,
                () => storage.Now, (streamId, frame) => { lock (storage) WriteFrame(Path.Combine(StreamFolder(streamId), frame.FrameTime.Ticks + ".xml"), frame); },
                frame => storage.ToStudyClients(StudyGuid, c => c.OnDataFrameWritten(frame)));
        }

        public void StopSampling()
        {
            if (!EndSampling()) return;
            storage.ToStudyClients(StudyGuid, c => c.OnSamplingStopped());
        }

        /// <summary>The headbox stops without being asked (a run's or a test's command): the study's clients are told.</summary>
        internal void StopSamplingUnexpectedly()
        {
            Tuple<byte, string> configuration = samplingConfiguration;
            if (EndSampling()) storage.ToStudyClients(StudyGuid, c => c.OnUnexpectedStopSampling(configuration.Item1, configuration.Item2));
        }

        bool EndSampling()
        {
            if (storage.HeadboxOwner != this || !storage.Sampling) return false;
            sampling.Stop();
            sampling = null;
            storage.Sampling = false;
            return true;
        }

        public void CloseHeadbox()
        {
            StopSampling();
            if (storage.HeadboxOwner == this) storage.HeadboxOwner = null;
        }

        #endregion

        #region study data

        public CfmStudyInfo GetStudyInfo()
        {
            lock (storage) return storage.ReadInfo(folder);
        }

        public CfmStudyInfo UpdateStudyInfo(CfmStudyInfo updatedInfo)
        {
            CheckWritable();
            lock (storage)
            {
                CfmStudyInfo stored = storage.ReadInfo(folder, false);
                updatedInfo.Guid = stored.Guid;
                updatedInfo.StudyOrigin = stored.StudyOrigin;
                updatedInfo.StudyFlags = stored.StudyFlags;
                updatedInfo.LastModified = DateTime.UtcNow;
                storage.WriteInfo(folder, updatedInfo);
            }
            CfmStudyInfo info = GetStudyInfo();
            storage.ToStudyClients(StudyGuid, c => c.OnStudyInfoChanged(info));
            storage.StudiesListChanged();
            return info;
        }

        void CheckWritable()
        {
            if (readOnly)
            {
                string message = string.Format("Study {0} is opened read-only.", StudyGuid);
                throw new FaultException<CfmExceptionReadonlyAccessError>(new CfmExceptionReadonlyAccessError(message), message);
            }
        }

        string StreamFolder(string streamId)
        {
            return Path.Combine(folder, Path.GetFileName(streamId));
        }

        /// <summary>A stream file is named by the last part of its FullFilePath, in the stream's folder.</summary>
        string StreamFile(string streamId, CfmDataStreamFileInfo fileInfo)
        {
            return Path.Combine(StreamFolder(streamId), fileInfo.FullFilePath.Split('/', '\\').Last());
        }

        /// <summary>
        /// Streams and their files: filter null gives every stream with its files, an empty filter the
        /// stream list alone, otherwise the named streams with their files (changed since startFromTime).
        /// </summary>
        public CfmStudyContent GetStudyContent(string[] streamFilter, DateTime startFromTime)
        {
            lock (storage)
            {
                string[] streamIds = streamFilter != null && streamFilter.Length > 0 ? streamFilter
                    : Directory.GetDirectories(folder).Select(Path.GetFileName).OrderBy(s => s).ToArray();
                return new CfmStudyContent(streamIds.Select(id => new CfmDataStreamContentItemInfo
                {
                    StreamId = id,
                    StreamFiles = streamFilter != null && streamFilter.Length == 0 ? new CfmDataStreamFileInfo[0] : StreamFiles(id, startFromTime)
                }).ToArray());
            }
        }

        /// <summary>The files of a stream, each with the time its frame covers (files that hold no frame have none).</summary>
        CfmDataStreamFileInfo[] StreamFiles(string streamId, DateTime startFromTime)
        {
            if (!Directory.Exists(StreamFolder(streamId))) return new CfmDataStreamFileInfo[0];
            return Directory.GetFiles(StreamFolder(streamId)).OrderBy(f => f)
                .Select(f => new CfmDataStreamFileInfo { FullFilePath = f, FileTimeInterval = FrameInterval(ReadFrame(f)) })
                .Where(f => f.FileTimeInterval == null || f.FileTimeInterval.End >= startFromTime).ToArray();
        }

        static CfmTimeInterval FrameInterval(CfmDataFrame frame)
        {
            if (frame == null) return null;
            TimeSpan period = TimeSpan.Zero;
            foreach (CfmStream stream in frame)
                if (stream.BufferInterval > period) period = stream.BufferInterval;
            return new CfmTimeInterval(frame.FrameTime, period);
        }

        /// <summary>Each stream file the server writes holds one data frame (DataContract); others give null.</summary>
        internal static CfmDataFrame ReadFrame(string file)
        {
            try
            {
                using (FileStream stream = File.OpenRead(file))
                    return (CfmDataFrame)new DataContractSerializer(typeof(CfmDataFrame)).ReadObject(stream);
            }
            catch (Exception ex) when (ex is SerializationException || ex is XmlException)
            {
                return null;
            }
        }

        static void WriteFrame(string file, CfmDataFrame frame)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (FileStream stream = File.Create(file))
                new DataContractSerializer(typeof(CfmDataFrame)).WriteObject(stream, frame);
        }

        public CfmDataFrame[] GetStudyDataForTimeFrame(string streamId, CfmTimeInterval streamTimeFrame)
        {
            lock (storage)
                return StreamFiles(streamId, streamTimeFrame.Start)
                    .Where(f => f.FileTimeInterval != null && f.FileTimeInterval.Start <= streamTimeFrame.End)
                    .OrderBy(f => f.FileTimeInterval.Start).Select(f => ReadFrame(f.FullFilePath)).ToArray();
        }

        public CfmDataFrame GetStudyDataForFile(string streamId, CfmDataStreamFileInfo fileInfo)
        {
            lock (storage) return ReadFrame(StreamFile(streamId, fileInfo));
        }

        public byte[] ReadFile(string streamId, CfmDataStreamFileInfo fileInfo)
        {
            try
            {
                lock (storage) return File.ReadAllBytes(StreamFile(streamId, fileInfo));
            }
            catch (IOException ex)
            {
                throw new FaultException<CfmExceptionErrorReadingFile>(new CfmExceptionErrorReadingFile(ex.Message), ex.Message);
            }
        }

        public void WriteFile(string streamId, CfmDataStreamFileInfo fileInfo, byte[] fileContent)
        {
            try
            {
                lock (storage)
                {
                    Directory.CreateDirectory(StreamFolder(streamId));
                    File.WriteAllBytes(StreamFile(streamId, fileInfo), fileContent);
                }
            }
            catch (Exception ex)
            {
                throw new FaultException<CfmExceptionErrorWritingFile>(new CfmExceptionErrorWritingFile(ex.Message), ex.Message);
            }
        }

        public bool StreamExists(string streamId)
        {
            lock (storage) return Directory.Exists(StreamFolder(streamId)) && Directory.GetFiles(StreamFolder(streamId)).Length > 0;
        }

        /// <summary>
        /// A discrete item is a file named by the frame's time in its stream's folder, holding a frame
        /// with that stream's buffer; the files of every stream of the container.
        /// </summary>
        Dictionary<string, CfmDataFrame> DiscreteItemFiles(CfmDataFrame container)
        {
            Dictionary<string, CfmDataFrame> files = new Dictionary<string, CfmDataFrame>();
            foreach (CfmStream stream in container)
            {
                CfmDataFrame item = new CfmDataFrame(container.FrameTime);
                item.AddStreamBuffer(stream);
                files[Path.Combine(StreamFolder(stream.StreamId), container.FrameTime.Ticks + ".xml")] = item;
            }
            return files;
        }

        public void CreateDiscreteStreamItems(CfmDataFrame container)
        {
            CheckWritable();
            lock (storage)
                foreach (KeyValuePair<string, CfmDataFrame> file in DiscreteItemFiles(container)) WriteFrame(file.Key, file.Value);
            storage.ToStudyClients(StudyGuid, c => c.OnDiscreteStreamElementCreated(container));
        }

        public void UpdateDiscreteStreamItems(CfmDataFrame container)
        {
            CheckWritable();
            lock (storage)
                foreach (KeyValuePair<string, CfmDataFrame> file in DiscreteItemFiles(container)) WriteFrame(file.Key, file.Value);
            storage.ToStudyClients(StudyGuid, c => c.OnDiscreteStreamElementChanged(container));
        }

        public void DeleteDiscreteStreamItems(CfmDataFrame container)
        {
            CheckWritable();
            lock (storage)
                foreach (string file in DiscreteItemFiles(container).Keys) File.Delete(file);
            storage.ToStudyClients(StudyGuid, c => c.OnDiscreteStreamElementDeleted(container));
        }

        #endregion

        #region alerts

        string AlertsFile
        {
            get { return Path.Combine(folder, "Alerts.xml"); }
        }

        public CfmAlertItem[] GetAlerts()
        {
            lock (storage)
            {
                if (!File.Exists(AlertsFile)) return new CfmAlertItem[0];
                using (FileStream stream = File.OpenRead(AlertsFile))
                    return (CfmAlertItem[])new DataContractSerializer(typeof(CfmAlertItem[])).ReadObject(stream);
            }
        }

        public void ClearAlerts()
        {
            lock (storage) File.Delete(AlertsFile);
        }

        /// <summary>An alert replaces the study's alert of the same id.</summary>
        public void SetAlert(CfmAlertItem alert)
        {
            lock (storage)
            {
                List<CfmAlertItem> alerts = GetAlerts().Where(a => a.AlertId != alert.AlertId).ToList();
                alerts.Add(alert);
                using (FileStream stream = File.Create(AlertsFile))
                    new DataContractSerializer(typeof(CfmAlertItem[])).WriteObject(stream, alerts.ToArray());
            }
            storage.ToStudyClients(StudyGuid, c => c.OnAlertChanged(alert));
        }

        #endregion
    }
}
