namespace CfmClient.CfmServerReference {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CfmServerReference.ICfmStudy", CallbackContract=typeof(CfmClient.CfmServerReference.ICfmStudyCallback), SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface ICfmStudy {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICfmStudy/CreateStudy", ReplyAction="http://tempuri.org/ICfmStudy/CreateStudyResponse")]
        CfmShared.Data.CfmStudyInfo CreateStudy(CfmShared.Data.CfmStudyInfo studyInformation);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICfmStudy/OpenStudy", ReplyAction="http://tempuri.org/ICfmStudy/OpenStudyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CfmShared.Exceptions.CfmExceptionSuccessiveAccessDenied), Action="http://tempuri.org/ICfmStudy/OpenStudyCfmExceptionSuccessiveAccessDeniedFault" +
            "", Name="CfmExceptionSuccessiveAccessDenied", Namespace="http://schemas.datacontract.org/2004/07/CfmShared.Exceptions")]
        CfmShared.Data.CfmStudyInfo OpenStudy(System.Guid studyToOpen, CfmShared.Data.ECfmStudyDataSubscriptionType subscriptionTypes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICfmStudy/OpenSourceStudy", ReplyAction="http://tempuri.org/ICfmStudy/OpenSourceStudyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CfmShared.Exceptions.CfmExceptionSuccessiveAccessDenied), Action="http://tempuri.org/ICfmStudy/OpenSourceStudyCfmExceptionSuccessiveAccessDeniedFault" +
            "", Name="CfmExceptionSuccessiveAccessDenied", Namespace="http://schemas.datacontract.org/2004/07/CfmShared.Exceptions")]
        CfmShared.Data.CfmStudyInfo OpenSourceStudy(System.Guid studyToOpen, CfmShared.Data.ECfmStudyAccessLevel access);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICfmStudy/CreateDestinationStudy", ReplyAction="http://tempuri.org/ICfmStudy/CreateDestinationStudyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CfmShared.Exceptions.CfmExceptionCannotOverrideExistingStudy), Action="http://tempuri.org/ICfmStudy/CreateDestinationStudyCfmExceptionCannotOverrideExistin" +
            "gStudyFault", Name="CfmExceptionCannotOverrideExistingStudy", Namespace="http://schemas.datacontract.org/2004/07/CfmShared.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(CfmShared.Exceptions.CfmExceptionErrorWritingFile), Action="http://tempuri.org/ICfmStudy/CreateDestinationStudyCfmExceptionErrorWritingFileFa" +
            "ult", Name="CfmExceptionErrorWritingFile", Namespace="http://schemas.datacontract.org/2004/07/CfmShared.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(CfmShared.Exceptions.CfmExceptionCannotDeleteStudy), Action="http://tempuri.org/ICfmStudy/CreateDestinationStudyCfmExceptionCannotDeleteStudyFa" +
            "ult", Name="CfmExceptionCannotDeleteStudy", Namespace="http://schemas.datacontract.org/2004/07/CfmShared.Exceptions")]
        CfmShared.Data.CfmStudyInfo CreateDestinationStudy(CfmShared.Data.CfmStudyInfo original, CfmShared.Data.ECfmStudyOrigin destinationOrigin, bool isAsIs, bool deidentify);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, IsTerminating=true, IsInitiating=false, Action="http://tempuri.org/ICfmStudy/CloseStudy")]
        void CloseStudy();
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, IsTerminating=true, IsInitiating=false, Action="http://tempuri.org/ICfmStudy/CloseSourceStudy")]
        void CloseSourceStudy(bool setArchivingFlag);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, IsTerminating=true, IsInitiating=false, Action="http://tempuri.org/ICfmStudy/CloseDestinationStudy")]
        void CloseDestinationStudy(bool operationSucceeded);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmStudy/MarkSourceArchivingStarted", ReplyAction="http://tempuri.org/ICfmStudy/MarkSourceArchivingStartedResponse")]
        CfmShared.Data.CfmStudyInfo MarkSourceArchivingStarted(CfmShared.Data.CfmStudyInfo destinationArchive);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmStudy/GetNumberOfExternalConnections", ReplyAction="http://tempuri.org/ICfmStudy/GetNumberOfExternalConnectionsResponse")]
        int GetNumberOfExternalConnections();
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmStudy/GetServerTime", ReplyAction="http://tempuri.org/ICfmStudy/GetServerTimeResponse")]
        System.DateTime GetServerTime();
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmStudy/IsHeadboxConfigured", ReplyAction="http://tempuri.org/ICfmStudy/IsHeadboxConfiguredResponse")]
        bool IsHeadboxConfigured();
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmStudy/OpenHeadbox", ReplyAction="http://tempuri.org/ICfmStudy/OpenHeadboxResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CfmShared.Exceptions.CfmExceptionSuccessiveAccessDenied), Action="http://tempuri.org/ICfmStudy/OpenHeadboxCfmExceptionSuccessiveAccessDeniedFault" +
            "", Name="CfmExceptionSuccessiveAccessDenied", Namespace="http://schemas.datacontract.org/2004/07/CfmShared.Exceptions")]
        bool OpenHeadbox();
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmStudy/IsFirmwareUpdateRequired", ReplyAction="http://tempuri.org/ICfmStudy/IsFirmwareUpdateRequiredResponse")]
        bool IsFirmwareUpdateRequired();
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmStudy/UploadFirmware", ReplyAction="http://tempuri.org/ICfmStudy/UploadFirmwareResponse")]
        void UploadFirmware();
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmStudy/HeadboxCheck", ReplyAction="http://tempuri.org/ICfmStudy/HeadboxCheckResponse")]
        void HeadboxCheck();
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmStudy/StartSampling", ReplyAction="http://tempuri.org/ICfmStudy/StartSamplingResponse")]
        void StartSampling(byte savedConfigurationId, string dataPathConfiguration);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmStudy/StopSampling", ReplyAction="http://tempuri.org/ICfmStudy/StopSamplingResponse")]
        void StopSampling();
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmStudy/CloseHeadbox", ReplyAction="http://tempuri.org/ICfmStudy/CloseHeadboxResponse")]
        void CloseHeadbox();
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmStudy/GetStudyInfo", ReplyAction="http://tempuri.org/ICfmStudy/GetStudyInfoResponse")]
        CfmShared.Data.CfmStudyInfo GetStudyInfo();
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmStudy/UpdateStudyInfo", ReplyAction="http://tempuri.org/ICfmStudy/UpdateStudyInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CfmShared.Exceptions.CfmExceptionReadonlyMedium), Action="http://tempuri.org/ICfmStudy/UpdateStudyInfoCfmExceptionReadonlyMediumFault", Name="CfmExceptionReadonlyMedium", Namespace="http://schemas.datacontract.org/2004/07/CfmShared.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(CfmShared.Exceptions.CfmExceptionReadonlyAccessError), Action="http://tempuri.org/ICfmStudy/UpdateStudyInfoCfmExceptionReadonlyAccessErrorFaul" +
            "t", Name="CfmExceptionReadonlyAccessError", Namespace="http://schemas.datacontract.org/2004/07/CfmShared.Exceptions")]
        CfmShared.Data.CfmStudyInfo UpdateStudyInfo(CfmShared.Data.CfmStudyInfo updatedInfo);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmStudy/GetStudyContent", ReplyAction="http://tempuri.org/ICfmStudy/GetStudyContentResponse")]
        CfmShared.Data.CfmStudyContent GetStudyContent(string[] streamFilter, System.DateTime startFromTime);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmStudy/GetStudyDataForTimeFrame", ReplyAction="http://tempuri.org/ICfmStudy/GetStudyDataForTimeFrameResponse")]
        CfmShared.Data.CfmDataFrame[] GetStudyDataForTimeFrame(string streamId, CfmShared.Data.CfmTimeInterval streamTimeFrame);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmStudy/GetStudyDataForFile", ReplyAction="http://tempuri.org/ICfmStudy/GetStudyDataForFileResponse")]
        CfmShared.Data.CfmDataFrame GetStudyDataForFile(string streamId, CfmShared.Data.CfmDataStreamFileInfo fileInfo);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmStudy/ReadFile", ReplyAction="http://tempuri.org/ICfmStudy/ReadFileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CfmShared.Exceptions.CfmExceptionErrorReadingFile), Action="http://tempuri.org/ICfmStudy/ReadFileCfmExceptionErrorReadingFileFault", Name="CfmExceptionErrorReadingFile", Namespace="http://schemas.datacontract.org/2004/07/CfmShared.Exceptions")]
        byte[] ReadFile(string streamId, CfmShared.Data.CfmDataStreamFileInfo fileInfo);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmStudy/WriteFile", ReplyAction="http://tempuri.org/ICfmStudy/WriteFileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CfmShared.Exceptions.CfmExceptionErrorWritingFile), Action="http://tempuri.org/ICfmStudy/WriteFileCfmExceptionErrorWritingFileFault", Name="CfmExceptionErrorWritingFile", Namespace="http://schemas.datacontract.org/2004/07/CfmShared.Exceptions")]
        void WriteFile(string streamId, CfmShared.Data.CfmDataStreamFileInfo fileInfo, byte[] fileContent);

        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmStudy/StreamExists", ReplyAction="http://tempuri.org/ICfmStudy/StreamExistsResponse")]
        bool StreamExists(string streamId);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmStudy/CreateDiscreteStreamItems", ReplyAction="http://tempuri.org/ICfmStudy/CreateDiscreteStreamItemsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CfmShared.Exceptions.CfmExceptionReadonlyMedium), Action="http://tempuri.org/ICfmStudy/CreateDiscreteStreamItemsCfmExceptionReadonlyMediumFaul" +
            "t", Name="CfmExceptionReadonlyMedium", Namespace="http://schemas.datacontract.org/2004/07/CfmShared.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(CfmShared.Exceptions.CfmExceptionReadonlyAccessError), Action="http://tempuri.org/ICfmStudy/CreateDiscreteStreamItemsCfmExceptionReadonlyAccess" +
            "ErrorFault", Name="CfmExceptionReadonlyAccessError", Namespace="http://schemas.datacontract.org/2004/07/CfmShared.Exceptions")]
        void CreateDiscreteStreamItems(CfmShared.Data.CfmDataFrame container);

        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmStudy/UpdateDiscreteStreamItems", ReplyAction="http://tempuri.org/ICfmStudy/UpdateDiscreteStreamItemsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CfmShared.Exceptions.CfmExceptionReadonlyMedium), Action="http://tempuri.org/ICfmStudy/UpdateDiscreteStreamItemsCfmExceptionReadonlyMediumFa" +
            "ult", Name="CfmExceptionReadonlyMedium", Namespace="http://schemas.datacontract.org/2004/07/CfmShared.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(CfmShared.Exceptions.CfmExceptionReadonlyAccessError), Action="http://tempuri.org/ICfmStudy/UpdateDiscreteStreamItemsCfmExceptionReadonlyAccess" +
            "ErrorFault", Name="CfmExceptionReadonlyAccessError", Namespace="http://schemas.datacontract.org/2004/07/CfmShared.Exceptions")]
        void UpdateDiscreteStreamItems(CfmShared.Data.CfmDataFrame container);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmStudy/DeleteDiscreteStreamItems", ReplyAction="http://tempuri.org/ICfmStudy/DeleteDiscreteStreamItemsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CfmShared.Exceptions.CfmExceptionReadonlyMedium), Action="http://tempuri.org/ICfmStudy/DeleteDiscreteStreamItemsCfmExceptionReadonlyMediu" +
            "mFault", Name="CfmExceptionReadonlyMedium", Namespace="http://schemas.datacontract.org/2004/07/CfmShared.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(CfmShared.Exceptions.CfmExceptionReadonlyAccessError), Action="http://tempuri.org/ICfmStudy/DeleteDiscreteStreamItemsCfmExceptionReadonlyAcces" +
            "sErrorFault", Name="CfmExceptionReadonlyAccessError", Namespace="http://schemas.datacontract.org/2004/07/CfmShared.Exceptions")]
        void DeleteDiscreteStreamItems(CfmShared.Data.CfmDataFrame container);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmStudy/GetAlerts", ReplyAction="http://tempuri.org/ICfmStudy/GetAlertsResponse")]
        CfmShared.Data.CfmAlertItem[] GetAlerts();
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmStudy/ClearAlerts", ReplyAction="http://tempuri.org/ICfmStudy/ClearAlertsResponse")]
        void ClearAlerts();
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmStudy/SetAlert", ReplyAction="http://tempuri.org/ICfmStudy/SetAlertResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CfmShared.Data.CfmAlertItemBpcTransition))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CfmShared.Data.CfmAlertItemSignalQuality))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CfmShared.Data.CfmAlertItemStorageQuota))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CfmShared.Data.CfmAlertItemArchivist))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CfmShared.Data.CfmAlertItemNewbornSeizure))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CfmShared.Data.CfmAlertItemOperationMode))]
        void SetAlert(CfmShared.Data.CfmAlertItem alert);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface ICfmStudyCallback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ICfmStudy/OnStudyInfoChanged")]
        void OnStudyInfoChanged(CfmShared.Data.CfmStudyInfo updatedStudyInfo);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ICfmStudy/OnDataFrameWritten")]
        void OnDataFrameWritten(CfmShared.Data.CfmDataFrame dataFrame);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ICfmStudy/OnDiscreteStreamElementCreated")]
        void OnDiscreteStreamElementCreated(CfmShared.Data.CfmDataFrame dataFrame);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ICfmStudy/OnDiscreteStreamElementChanged")]
        void OnDiscreteStreamElementChanged(CfmShared.Data.CfmDataFrame dataFrame);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ICfmStudy/OnDiscreteStreamElementDeleted")]
        void OnDiscreteStreamElementDeleted(CfmShared.Data.CfmDataFrame dataFrame);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ICfmStudy/OnAlertChanged")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CfmShared.Data.CfmAlertItemBpcTransition))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CfmShared.Data.CfmAlertItemSignalQuality))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CfmShared.Data.CfmAlertItemStorageQuota))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CfmShared.Data.CfmAlertItemArchivist))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CfmShared.Data.CfmAlertItemNewbornSeizure))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CfmShared.Data.CfmAlertItemOperationMode))]
        void OnAlertChanged(CfmShared.Data.CfmAlertItem alertItem);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ICfmStudy/OnBuffersCommited")]
        void OnBuffersCommited(string[] commitedForStreams);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ICfmStudy/OnNumberOfExternalConnectionsChanged")]
        void OnNumberOfExternalConnectionsChanged(int newNumber);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ICfmStudy/OnSamplingStarted")]
        void OnSamplingStarted(byte savedConfigurationId, string dataPathConfiguration);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ICfmStudy/OnUnexpectedStopSampling")]
        void OnUnexpectedStopSampling(byte savedConfigurationId, string dataPathConfiguration);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ICfmStudy/OnSamplingStopped")]
        void OnSamplingStopped();
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ICfmStudy/OnFirmwareUploadEvent")]
        void OnFirmwareUploadEvent(int totalsize, int readbytes, bool okstatus, bool finished);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ICfmStudy/OnHeadboxCheckEvent")]
        void OnHeadboxCheckEvent(bool okstatus, bool finished);
    }
}
