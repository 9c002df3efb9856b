// Stand-in for the recording/storage server (it commands the amplifier and isn't rebuilt): one
// location session of ICfmLocation, answered from the location's storage.
using System;
using System.ServiceModel;
using CfmClient.CfmServerReference;
using CfmShared.Data;

namespace CfmStorageServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Multiple)]
    class CfmLocationService : ICfmLocation, IDisposable
    {
        readonly CfmStorage storage = CfmStorageServiceHost.Current;
        ICfmLocationCallback callback;

        public void Initialize()
        {
            callback = OperationContext.Current.GetCallbackChannel<ICfmLocationCallback>();
            storage.AddLocationClient(callback);
        }

        public void Deinitialize()
        {
            Dispose();
        }

        public void Dispose()
        {
            if (callback != null) storage.RemoveLocationClient(callback);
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
