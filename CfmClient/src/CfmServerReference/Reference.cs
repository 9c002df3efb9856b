namespace CfmClient.CfmServerReference {
    using System.Diagnostics;
    using System;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class CfmLocationClient : System.ServiceModel.DuplexClientBase<ICfmLocation>, ICfmLocation {
        
        public CfmLocationClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        public CfmLocationClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName) {
        }
        
        public CfmLocationClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public CfmLocationClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public CfmLocationClient(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress) {
        }

        public void Initialize() {
            base.Channel.Initialize();
        }
        
        public void Deinitialize() {
            base.Channel.Deinitialize();
        }
        
        public CfmShared.Data.ECfmLocationMediumState GetMediumState() {
            return base.Channel.GetMediumState();
        }
        
        public string SaveSnapshot(byte[] serializedImage, string description) {
            return base.Channel.SaveSnapshot(serializedImage, description);
        }
        
        public string SaveReportData(System.DateTime reportTimeStamp, byte[] data, string description, int startIndex, int count, bool newFile, CfmShared.Data.ECfmReportFileType fileType) {
            return base.Channel.SaveReportData(reportTimeStamp, data, description, startIndex, count, newFile, fileType);
        }

        public CfmShared.Data.CfmLocationInfo GetLocationInfo()
        {
            return base.Channel.GetLocationInfo();
        }

        public CfmShared.Data.CfmStudyInfo[] GetStudies() {
            return base.Channel.GetStudies();
        }
        
        public CfmShared.Data.CfmStudyInfo[] GetArchiveQueue() {
            return base.Channel.GetArchiveQueue();
        }
        
        public CfmShared.Data.CfmStudyInfo GetStudyInfoByGuid(System.Guid studyGuid) {
            return base.Channel.GetStudyInfoByGuid(studyGuid);
        }
        
        public long GetFreeSpaceBytes() {
            return base.Channel.GetFreeSpaceBytes();
        }
        
        public void SendToTrash(System.Guid studyGuid) {
            base.Channel.SendToTrash(studyGuid);
        }
        
        public void RestoreFromTrash(System.Guid studyGuid) {
            base.Channel.RestoreFromTrash(studyGuid);
        }
        
        public void DeleteFromTrash(System.Guid studyGuid) {
            base.Channel.DeleteFromTrash(studyGuid);
        }
        
        public void AddToArchiveQueue(System.Guid studyGuid) {
            base.Channel.AddToArchiveQueue(studyGuid);
        }
        
        public void RemoveFromArchiveQueue(System.Guid studyGuid) {
            base.Channel.RemoveFromArchiveQueue(studyGuid);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class CfmStudyClient : System.ServiceModel.DuplexClientBase<ICfmStudy>, ICfmStudy {
        
        public CfmStudyClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        public CfmStudyClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName) {
        }
        
        public CfmStudyClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public CfmStudyClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public CfmStudyClient(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress) {
        }

        public CfmShared.Data.CfmStudyInfo CreateStudy(CfmShared.Data.CfmStudyInfo studyInformation) {
            return base.Channel.CreateStudy(studyInformation);
        }
        
        public CfmShared.Data.CfmStudyInfo OpenStudy(System.Guid studyToOpen, CfmShared.Data.ECfmStudyDataSubscriptionType subscriptionTypes)
        {
            return base.Channel.OpenStudy(studyToOpen, subscriptionTypes);
        }

        public CfmShared.Data.CfmStudyInfo OpenSourceStudy(System.Guid studyToOpen, CfmShared.Data.ECfmStudyAccessLevel access) {
            return base.Channel.OpenSourceStudy(studyToOpen, access);
        }
        
        public CfmShared.Data.CfmStudyInfo CreateDestinationStudy(CfmShared.Data.CfmStudyInfo original, CfmShared.Data.ECfmStudyOrigin destinationOrigin, bool isAsIs, bool deidentify)
        {
            return base.Channel.CreateDestinationStudy(original, destinationOrigin, isAsIs, deidentify);
        }
        
        public void CloseStudy() {
            base.Channel.CloseStudy();
        }
        
        public void CloseSourceStudy(bool setArchivingFlag) {
            base.Channel.CloseSourceStudy(setArchivingFlag);
        }
        
        public void CloseDestinationStudy(bool operationSucceeded) {
            base.Channel.CloseDestinationStudy(operationSucceeded);
        }
        
        public CfmShared.Data.CfmStudyInfo MarkSourceArchivingStarted(CfmShared.Data.CfmStudyInfo destinationArchive) {
            return base.Channel.MarkSourceArchivingStarted(destinationArchive);
        }
        
        public int GetNumberOfExternalConnections() {
            return base.Channel.GetNumberOfExternalConnections();
        }
        
        public System.DateTime GetServerTime() {
            return base.Channel.GetServerTime();
        }
        
        public bool IsHeadboxConfigured() {
            return base.Channel.IsHeadboxConfigured();
        }
        
        public bool OpenHeadbox() {
            return base.Channel.OpenHeadbox();
        }
        
        public bool IsFirmwareUpdateRequired() {
            return base.Channel.IsFirmwareUpdateRequired();
        }
        
        public void UploadFirmware() {
            base.Channel.UploadFirmware();
        }
        
        public void HeadboxCheck() {
            base.Channel.HeadboxCheck();
        }
        
        public void StartSampling(byte savedConfigurationId, string dataPathConfiguration) {
            base.Channel.StartSampling(savedConfigurationId, dataPathConfiguration);
        }
        
        public void StopSampling() {
            base.Channel.StopSampling();
        }
        
        public void CloseHeadbox() {
            base.Channel.CloseHeadbox();
        }
        
        public CfmShared.Data.CfmStudyInfo GetStudyInfo()
        {
            return base.Channel.GetStudyInfo();
        }

        public CfmShared.Data.CfmStudyInfo UpdateStudyInfo(CfmShared.Data.CfmStudyInfo updatedInfo) {
            return base.Channel.UpdateStudyInfo(updatedInfo);
        }

        public CfmShared.Data.CfmStudyContent GetStudyContent(string[] streamFilter, System.DateTime startFromTime)
        {
            return base.Channel.GetStudyContent(streamFilter, startFromTime);
        }
        
        public CfmShared.Data.CfmDataFrame[] GetStudyDataForTimeFrame(string streamId, CfmShared.Data.CfmTimeInterval streamTimeFrame)
        {
            return base.Channel.GetStudyDataForTimeFrame(streamId, streamTimeFrame);
        }

        public CfmShared.Data.CfmDataFrame GetStudyDataForFile(string streamId, CfmShared.Data.CfmDataStreamFileInfo fileInfo) {
            return base.Channel.GetStudyDataForFile(streamId, fileInfo);
        }
        
        public byte[] ReadFile(string streamId, CfmShared.Data.CfmDataStreamFileInfo fileInfo) {
            return base.Channel.ReadFile(streamId, fileInfo);
        }
        
        public void WriteFile(string streamId, CfmShared.Data.CfmDataStreamFileInfo fileInfo, byte[] fileContent) {
            base.Channel.WriteFile(streamId, fileInfo, fileContent);
        }
        
        public bool StreamExists(string streamId) {
            return base.Channel.StreamExists(streamId);
        }
        
        public void CreateDiscreteStreamItems(CfmShared.Data.CfmDataFrame container) {
            base.Channel.CreateDiscreteStreamItems(container);
        }
        
        public void UpdateDiscreteStreamItems(CfmShared.Data.CfmDataFrame container) {
            base.Channel.UpdateDiscreteStreamItems(container);
        }
        
        public void DeleteDiscreteStreamItems(CfmShared.Data.CfmDataFrame container) {
            base.Channel.DeleteDiscreteStreamItems(container);
        }
        
        public CfmShared.Data.CfmAlertItem[] GetAlerts() {
            return base.Channel.GetAlerts();
        }
        
        public void ClearAlerts() {
            base.Channel.ClearAlerts();
        }
        
        public void SetAlert(CfmShared.Data.CfmAlertItem alert) {
            base.Channel.SetAlert(alert);
        }
    }
}
