// Stand-in for the recording/storage server (it commands the amplifier and isn't rebuilt): the
// service behind both endpoints (Mono lets one port carry them only from one service host); a
// session is either a location session of ICfmLocation (this file) or a study session of ICfmStudy.
using System;
using System.ServiceModel;
using CfmClient.CfmServerReference;
using CfmShared.Data;

namespace CfmStorageServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Multiple)]
    partial class CfmStorageService : ICfmLocation, ICfmStudy, IDisposable
    {
        readonly CfmStorage storage = CfmStorageServiceHost.Current;
        ICfmLocationCallback locationCallback;

        public void Initialize()
        {
            locationCallback = OperationContext.Current.GetCallbackChannel<ICfmLocationCallback>();
            storage.AddLocationClient(locationCallback);
        }

        public void Deinitialize()
        {
            Dispose();
        }

        /// <summary>Ends the session: a location client leaves; a study client releases the headbox and leaves the study.</summary>
        public void Dispose()
        {
            if (locationCallback != null) storage.RemoveLocationClient(locationCallback);
            if (storage.HeadboxOwner == this) CloseHeadbox();
            storage.RemoveStudySession(this);
        }

        public ECfmLocationMediumState GetMediumState()
        {
            return ECfmLocationMediumState.Present;
        }

        public string SaveSnapshot(byte[] serializedImage, string description)
        {
            return storage.SaveSnapshot(serializedImage, description);
        }

        public string SaveReportData(DateTime reportTimeStamp, byte[] data, string description, int startIndex, int count, bool newFile, ECfmReportFileType fileType)
        {
            return storage.SaveReportData(reportTimeStamp, data, description, startIndex, count, newFile, fileType);
        }

        public CfmLocationInfo GetLocationInfo()
        {
            return storage.GetLocationInfo();
        }

        public CfmStudyInfo[] GetStudies()
        {
            return storage.GetStudies();
        }

        public CfmStudyInfo[] GetArchiveQueue()
        {
            return storage.GetArchiveQueue();
        }

        public CfmStudyInfo GetStudyInfoByGuid(Guid studyGuid)
        {
            return storage.GetStudyInfo(studyGuid);
        }

        public long GetFreeSpaceBytes()
        {
            return storage.GetFreeSpaceBytes();
        }

        public void SendToTrash(Guid studyGuid)
        {
            storage.SendToTrash(studyGuid);
        }

        public void RestoreFromTrash(Guid studyGuid)
        {
            storage.RestoreFromTrash(studyGuid);
        }

        public void DeleteFromTrash(Guid studyGuid)
        {
            storage.DeleteFromTrash(studyGuid);
        }

        public void AddToArchiveQueue(Guid studyGuid)
        {
            storage.SetArchiveFlag(studyGuid, ECfmStudyFlagArchive.Candidate);
        }

        public void RemoveFromArchiveQueue(Guid studyGuid)
        {
            storage.SetArchiveFlag(studyGuid, ECfmStudyFlagArchive.eNew);
        }
    }
}
