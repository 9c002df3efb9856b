namespace CfmClient.CfmServerReference {
    using System.Runtime.Serialization;
    using System;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EVENT_TYPE", Namespace="http://schemas.datacontract.org/2004/07/RENTAVIA.CFM.Analyzers")]
    public enum EVENT_TYPE : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NONE = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IBI = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IBI1 = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IBI2 = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IBI3 = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NSZ = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NSZ1 = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NSZ2 = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NSZ3 = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BPC = 30,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CfmServerReference.ICfmLocation", CallbackContract=typeof(ICfmLocationCallback), SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface ICfmLocation {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICfmLocation/Initialize", ReplyAction="http://tempuri.org/ICfmLocation/InitializeResponse")]
        void Initialize();
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, IsTerminating=true, IsInitiating=false, Action="http://tempuri.org/ICfmLocation/Deinitialize")]
        void Deinitialize();
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmLocation/GetMediumState", ReplyAction="http://tempuri.org/ICfmLocation/GetMediumStateResponse")]
        CfmShared.Data.ECfmLocationMediumState GetMediumState();
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmLocation/SaveSnapshot", ReplyAction="http://tempuri.org/ICfmLocation/SaveSnapshotResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CfmShared.Exceptions.CfmExceptionErrorWritingFile), Action="http://tempuri.org/ICfmLocation/SaveSnapshotCfmExceptionErrorWritingFileFault", Name="CfmExceptionErrorWritingFile", Namespace="http://schemas.datacontract.org/2004/07/CfmShared.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(CfmShared.Exceptions.CfmExceptionReadonlyMedium), Action="http://tempuri.org/ICfmLocation/SaveSnapshotCfmExceptionReadonlyMediumFault", Name="CfmExceptionReadonlyMedium", Namespace="http://schemas.datacontract.org/2004/07/CfmShared.Exceptions")]
        string SaveSnapshot(byte[] serializedImage, string description);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmLocation/SaveReportData", ReplyAction="http://tempuri.org/ICfmLocation/SaveReportDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CfmShared.Exceptions.CfmExceptionErrorWritingFile), Action="http://tempuri.org/ICfmLocation/SaveReportDataCfmExceptionErrorWritingFileFault", Name="CfmExceptionErrorWritingFile", Namespace="http://schemas.datacontract.org/2004/07/CfmShared.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(CfmShared.Exceptions.CfmExceptionReadonlyMedium), Action="http://tempuri.org/ICfmLocation/SaveReportDataCfmExceptionReadonlyMediumFault", Name="CfmExceptionReadonlyMedium", Namespace="http://schemas.datacontract.org/2004/07/CfmShared.Exceptions")]
        string SaveReportData(System.DateTime reportTimeStamp, byte[] data, string description, int startIndex, int count, bool newFile, CfmShared.Data.ECfmReportFileType fileType);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmLocation/GetLocationInfo", ReplyAction="http://tempuri.org/ICfmLocation/GetLocationInfoResponse")]
        CfmShared.Data.CfmLocationInfo GetLocationInfo();
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmLocation/GetStudies", ReplyAction="http://tempuri.org/ICfmLocation/GetStudiesResponse")]
        CfmShared.Data.CfmStudyInfo[] GetStudies();
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmLocation/GetArchiveQueue", ReplyAction="http://tempuri.org/ICfmLocation/GetArchiveQueueResponse")]
        CfmShared.Data.CfmStudyInfo[] GetArchiveQueue();
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmLocation/GetStudyInfoByGuid", ReplyAction="http://tempuri.org/ICfmLocation/GetStudyInfoByGuidResponse")]
        CfmShared.Data.CfmStudyInfo GetStudyInfoByGuid(System.Guid studyGuid);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmLocation/GetFreeSpaceBytes", ReplyAction="http://tempuri.org/ICfmLocation/GetFreeSpaceBytesResponse")]
        long GetFreeSpaceBytes();
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmLocation/SendToTrash", ReplyAction="http://tempuri.org/ICfmLocation/SendToTrashResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CfmShared.Exceptions.CfmExceptionReadonlyAccessError), Action="http://tempuri.org/ICfmLocation/SendToTrashCfmExceptionReadonlyAccessErrorFault" +
            "", Name="CfmExceptionReadonlyAccessError", Namespace="http://schemas.datacontract.org/2004/07/CfmShared.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(CfmShared.Exceptions.CfmExceptionReadonlyMedium), Action="http://tempuri.org/ICfmLocation/SendToTrashCfmExceptionReadonlyMediumFault", Name="CfmExceptionReadonlyMedium", Namespace="http://schemas.datacontract.org/2004/07/CfmShared.Exceptions")]
        void SendToTrash(System.Guid studyGuid);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmLocation/RestoreFromTrash", ReplyAction="http://tempuri.org/ICfmLocation/RestoreFromTrashResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CfmShared.Exceptions.CfmExceptionReadonlyAccessError), Action="http://tempuri.org/ICfmLocation/RestoreFromTrashCfmExceptionReadonlyAccessErrorFault" +
            "", Name="CfmExceptionReadonlyAccessError", Namespace="http://schemas.datacontract.org/2004/07/CfmShared.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(CfmShared.Exceptions.CfmExceptionReadonlyMedium), Action="http://tempuri.org/ICfmLocation/RestoreFromTrashCfmExceptionReadonlyMediumFault", Name="CfmExceptionReadonlyMedium", Namespace="http://schemas.datacontract.org/2004/07/CfmShared.Exceptions")]
        void RestoreFromTrash(System.Guid studyGuid);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmLocation/DeleteFromTrash", ReplyAction="http://tempuri.org/ICfmLocation/DeleteFromTrashResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(CfmShared.Exceptions.CfmExceptionCannotDeleteStudy), Action="http://tempuri.org/ICfmLocation/DeleteFromTrashCfmExceptionCannotDeleteStudyFaul" +
            "t", Name="CfmExceptionCannotDeleteStudy", Namespace="http://schemas.datacontract.org/2004/07/CfmShared.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(CfmShared.Exceptions.CfmExceptionReadonlyAccessError), Action="http://tempuri.org/ICfmLocation/DeleteFromTrashCfmExceptionReadonlyAccessEr" +
            "rorFault", Name="CfmExceptionReadonlyAccessError", Namespace="http://schemas.datacontract.org/2004/07/CfmShared.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(CfmShared.Exceptions.CfmExceptionReadonlyMedium), Action="http://tempuri.org/ICfmLocation/DeleteFromTrashCfmExceptionReadonlyMediumFault" +
            "", Name="CfmExceptionReadonlyMedium", Namespace="http://schemas.datacontract.org/2004/07/CfmShared.Exceptions")]
        void DeleteFromTrash(System.Guid studyGuid);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmLocation/AddToArchiveQueue", ReplyAction="http://tempuri.org/ICfmLocation/AddToArchiveQueueResponse")]
        void AddToArchiveQueue(System.Guid studyGuid);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/ICfmLocation/RemoveFromArchiveQueue", ReplyAction="http://tempuri.org/ICfmLocation/RemoveFromArchiveQueueResponse")]
        void RemoveFromArchiveQueue(System.Guid studyGuid);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface ICfmLocationCallback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ICfmLocation/OnMediumStateChanged")]
        void OnMediumStateChanged(CfmShared.Data.ECfmLocationMediumState mediumState);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ICfmLocation/OnLocationInfoChanged")]
        void OnLocationInfoChanged(CfmShared.Data.CfmLocationInfo locationInfo);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ICfmLocation/OnStudiesListChanged")]
        void OnStudiesListChanged(CfmShared.Data.CfmStudyInfo[] studiesList);
    }
}
