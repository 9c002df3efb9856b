using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Collections.Generic;
using CfmShared;
using SharedSettings = CfmShared.SharedSettings;
using CfmShared.Data;
using CfmShared.Exceptions;
using CfmClient.CfmServerReference;

namespace CfmClient
{
  internal class CfmStudyWrapper : CfmConnectionBase<ICfmStudy, CfmStudyClient, ICfmStudyCallback,CfmStudyWrapper.CallbackHandler>, ICfmStudyWrapper,
    ICfmStudyArchiveSourceWrapper, ICfmStudyArchiveDestinationWrapper, ICfmStudyCopySourceWrapper, ICfmStudyCopyDestinationWrapper
  {
    private readonly int openTimeoutSec;
    private readonly int sendReceiveTimeoutSec;


    /// <summary>
    /// {0} is filled with the address-port string when connecting.
    /// </summary>
    internal CfmStudyWrapper(int openTimeoutSec, int sendReceiveTimeoutSec) : base("net.tcp://{0}/CfmStorageServer/ICfmStudy")
    {
      this.openTimeoutSec = openTimeoutSec;
      this.sendReceiveTimeoutSec = sendReceiveTimeoutSec;
    }

    ///<summary>
    ///This method is used to get the endpoint address used by client to connect to the server
    ///<param name="endpointAddress">It is the ip/domain together with the service address. Example: 192.168.0.8:9999/CfmStorageServer/ICfmStudy</param>
    ///</summary>
    protected override CfmStudyClient InstantiateClient(InstanceContext context, string endpointAddress)
    {
      // Open and send/receive timeouts come from the constructor, in seconds.
      NetTcpBinding binding = CreateBinding(openTimeoutSec, sendReceiveTimeoutSec);
      CfmStudyClient studyClient=new CfmStudyClient(context, binding, new EndpointAddress(endpointAddress));

      foreach (System.ServiceModel.Description.OperationDescription operation in studyClient.ChannelFactory.Endpoint.Contract.Operations)
      {
        System.ServiceModel.Description.DataContractSerializerOperationBehavior dataContractBehavior = operation.Behaviors.Find<System.ServiceModel.Description.DataContractSerializerOperationBehavior>();
        if (dataContractBehavior != null)
        {
          // This raises the per-operation serializer limit to 1048576 objects, so large study
          // content and frame arrays can be deserialized.
          dataContractBehavior.MaxItemsInObjectGraph = 1048576;

        }
      }

      return studyClient;
    }

    #region ICfmStudyWrapper methods


    public SharedSettings.ECfmLocationPolicy GetLocationPolicy()
    {
      // The policy is always ROOT_FOLDER, whatever the connection state.
      return SharedSettings.ECfmLocationPolicy.ROOT_FOLDER;
    }
  
    #region Methods that are needed to create/update study configuration

    public CfmStudyInfo CreateStudy(string addresAndPort, CfmStudyInfo editInfo)
    {
      // Each connect creates a fresh callback handler, so reorder state starts empty for every
      // session.
      Connect(addresAndPort, new CallbackHandler(this));
      return client.CreateStudy(editInfo);
    }

    #endregion


    #region Methods that are needed to view and modify content of an existing study


    /// <summary>
    /// Connect to the ICfM interface of a study which is already created and finalized.
    /// </summary>
    /// <param name="addresAndPort">Address-port string (x.y.z.w:12345)</param>
    /// <param name="guid">GUID of the study</param>
    public CfmStudyInfo Connect(string addresAndPort, Guid guid, ECfmStudyDataSubscriptionType subscriptionType)
    {
      Connect(addresAndPort, new CallbackHandler(this));
      try
      {
        return client.OpenStudy(guid, subscriptionType);
      }
      catch (FaultException<CfmExceptionSuccessiveAccessDenied> exc)
      {
        // The fault wrapper is stripped so callers catch the shared exception type itself.
        throw exc.Detail;
      }
    }

    #endregion


    #region Archive source and destination study methods


    /// <summary>
    /// Connect to the study as source study for archiving.
    /// </summary>
    /// <param name="addressAndPort"></param>
    /// <param name="studyToOpen"></param>
    /// <returns>Description of the opened study.</returns>
    public CfmStudyInfo ConnectStudyArchiveSource(string addressAndPort, Guid studyToOpen)
    {
      Connect(addressAndPort, new CallbackHandler(this));
      try
      {
        return client.OpenSourceStudy(studyToOpen, ECfmStudyAccessLevel.ARCHIVING);
      }
      catch (FaultException<CfmExceptionSuccessiveAccessDenied> exc)
      {
        throw exc.Detail;
      }
    }

    /// <summary>
    /// Create a destination archive for a study.
    /// Calling close without calling CreateArchiveDestination or CreateCopyDestination (in this instance) 
    /// not to write the ARCHIVING_SUCCEEDED / COPYING_SUCCEEDED xml 
    /// </summary>
    /// <param name="addresAndPort"></param>
    /// <param name="originalStudy">The original study from which the archive was created.</param>
    /// <returns>Description of the new archive to be created.</returns>
    public CfmStudyInfo CreateArchiveDestination(string addresAndPort, CfmStudyInfo originalStudy)
    {
      Connect(addresAndPort, new CallbackHandler(this));
      try
      {
        // Archive destinations are never created as-is or de-identified.
        return client.CreateDestinationStudy(originalStudy, ECfmStudyOrigin.ARCHIVE, false, false);
      }
      catch (FaultException<CfmExceptionCannotOverrideExistingStudy> exc)
      {
        throw exc.Detail;
      }
      catch (FaultException<CfmExceptionErrorWritingFile> exc2)
      {
        throw exc2.Detail;
      }
      catch (FaultException<CfmExceptionCannotDeleteStudy> exc3)
      {
        throw exc3.Detail;
      }
    }

    /// <summary>
    /// Disconnect from the source archive study.
    /// </summary>
    /// <param name="archivingSucceeded"></param>
    public void DisconnectStudyArchiveSource(bool archivingSucceeded)
    {
      // The study must be connected, and the source is closed on the server before the local
      // channel is torn down.
      CheckConnection(true);

      client.CloseSourceStudy(archivingSucceeded);

      base.Disconnect();
      
    }

    /// <summary>
    /// Close the destination archive study and mark it completed
    /// </summary>
    /// <param name="archivingSucceeded"></param>
    public void CloseArchiveDestination(bool archivingSucceeded)
    {
      CheckConnection(true);

      // Any failure closing the destination is swallowed, so the local disconnect always runs.
      try
      {
        client.CloseDestinationStudy(archivingSucceeded);
      }
      catch
      {        
        // Ignore if file is already removed ..
      }

      base.Disconnect();
    }

    #endregion

    #region Copy source and destination study methods

    /// <summary>
    /// Connect to the study as source study for copy.
    /// </summary>
    /// <param name="addressAndPort"></param>
    /// <param name="studyToOpen"></param>
    /// <returns>Description of the opened study.</returns>
    public CfmStudyInfo ConnectStudyCopySource(string addressAndPort, Guid studyToOpen)
    {
      Connect(addressAndPort, new CallbackHandler(this));
      try
      {
        return client.OpenSourceStudy(studyToOpen,ECfmStudyAccessLevel.READ_ONLY);
      }
      catch (FaultException<CfmExceptionSuccessiveAccessDenied> exc)
      {
        throw exc.Detail;
      }
    }

    /// <summary>
    /// Create a copy for a study.
    /// </summary>
    /// <param name="addresAndPort"></param>
    /// <param name="originalStudy">The original study from which the copy is created.</param>
    /// <returns>Description of the new copy to be created.</returns>
    public CfmStudyInfo CreateCopyDestination(string addresAndPort, CfmStudyInfo originalStudy, bool isAsIs, bool deidentify)
    {
      Connect(addresAndPort, new CallbackHandler(this));
      try
      {
        return client.CreateDestinationStudy(originalStudy,ECfmStudyOrigin.COPY,isAsIs, deidentify);
      }
      catch (FaultException<CfmExceptionCannotOverrideExistingStudy> exc)
      {
        throw exc.Detail;
      }
      catch (FaultException<CfmExceptionErrorWritingFile> exc2)
      {
        throw exc2.Detail;
      }
      catch (FaultException<CfmExceptionCannotDeleteStudy> exc3)
      {
        throw exc3.Detail;
      }
    }

    /// <summary>
    /// Close the opened study (if the channel is still open) and disconnect.
    /// </summary>
    public new void Disconnect()
    {
      // CloseStudy is attempted only on an open channel, and its failure never blocks the base
      // disconnect.
      try
      {
        if (client.State == CommunicationState.Opened)
          client.CloseStudy();
      }
      catch
      {
      }

      base.Disconnect();
    }

    /// <summary>
    /// Disconnect from the source copy study.
    /// </summary>
    public void DisconnectStudyCopySource()
    {
      CheckConnection(true);


      // A copy source is always closed with false, unlike the archive source.
      client.CloseSourceStudy(false);
      
      base.Disconnect();

    }

    /// <summary>
    /// Close the copy destination study and mark it completed
    /// </summary>
    /// <param name="copySucceeded"></param>
    public void CloseCopyDestination(bool copySucceeded)
    {
      CheckConnection(true);

      try
      {
        // Any failure closing the destination is swallowed, so the local disconnect always runs.
        client.CloseDestinationStudy(copySucceeded);
      }
      catch
      {
        // Ignore if file is already removed ..
      }

      base.Disconnect();
    }

    #endregion

    #region Miscellaneous methods

    public int GetNumberOfExternalConnections()
    {
      CheckConnection(true);
      return client.GetNumberOfExternalConnections();
    }

    public DateTime GetServerTime()
    {
      CheckConnection(true);
      return client.GetServerTime();
    }

    public bool IsHeadboxConfigured()
    {
      CheckConnection(true);
      return client.IsHeadboxConfigured();
    }

    public bool OpenHeadbox()
    {
      CheckConnection(true);
      return client.OpenHeadbox();
    }

    public bool IsFirmwareUpdateRequired()
    {
      CheckConnection(true);
      return client.IsFirmwareUpdateRequired();
    }

    public void UploadFirmware()
    {
      CheckConnection(true);
      client.UploadFirmware();
    }

    public void HeadboxCheck()
    {
      CheckConnection(true);
      client.HeadboxCheck();
    }


    /// <summary>
    /// Sampling start and stop are reported back through SamplingStarted and SamplingStopped
    /// callbacks. Starting resets the frame ordering state.
    /// </summary>
    public void StartSampling(byte savedConfigurationId, string dataPathConfiguration)
    {
      CheckConnection(true);
      client.StartSampling(savedConfigurationId, dataPathConfiguration);
    }

    public void StopSampling()
    {
      CheckConnection(true);
      client.StopSampling();
    }
    
    public void CloseHeadbox()
    {
      CheckConnection(true);
      client.CloseHeadbox();
    }

    #endregion

    #endregion      
  
    #region ICfmStudyWrapper events

    public event EventHandler<CfmEventArgsStudyInfo> StudyInfoChanged;
    public event EventHandler<CfmEventArgsDataFrame> DataFrameWritten;
    public event EventHandler<CfmEventArgsDataFrame> DiscreteStreamElementCreated;
    public event EventHandler<CfmEventArgsDataFrame> DiscreteStreamElementChanged;
    public event EventHandler<CfmEventArgsDataFrame> DiscreteStreamElementDeleted;
    public event EventHandler<CfmEventArgsAlert> AlertChanged;
    public event EventHandler<CfmEventArgsBuffersCommited> BuffersCommited;
    public event EventHandler<CfmEventArgsNumberOfExternalConnectionsChanged> NumberOfExternalConnectionsChanged;
    public event EventHandler<CfmEventArgsSamplingStarted> SamplingStarted; 
    public event EventHandler<CfmEventArgsSamplingStarted> UnexpectedStopSampling; 
    public event EventHandler<CfmEventArgsFirmwareUpload> FirmwareUploadEvent;
    public event EventHandler<CfmEventArgsHeadboxCheck> HeadboxCheckEvent; 
    public event EventHandler SamplingStopped;

    #endregion

    #region ICfmStudyWrapperFileReader & ICfmStudyWrapperContent & ICfmStudyWrapperFileWriter methods 

    /// <summary>
    /// Get study information.
    /// </summary>
    /// <returns></returns>
    public CfmStudyInfo GetStudyInfo()
    {
      CheckConnection(true);
      return client.GetStudyInfo();
    }

    /// <summary>
    /// Update study label and details.
    /// </summary>
    /// <param name="updatedInfo"></param>
    /// <returns></returns>
    public CfmStudyInfo UpdateStudyInfo(CfmStudyInfo updatedInfo)
    {
      CheckConnection(true);
      try
      {
        return client.UpdateStudyInfo(updatedInfo);
      }
      catch (FaultException<CfmExceptionReadonlyAccessError> exc)
      {
        throw exc.Detail;
      }
      catch (FaultException<CfmExceptionReadonlyMedium> exc2)
      {
        throw exc2.Detail;
      }
    }

    /// <summary>
    /// Get study content information.
    /// In case of an empty filter is present (array of length 0 - you don't want to get anything -), all the content will be read in smaller chunks.
    /// </summary>
    /// <param name="streamFilter">A filter which contains the stream-ids of the streams you want.
    ///                            If it is null all the streams will be sent or if it is empty only the isLarge property for all streams will be sent 
    ///                            to show if they should be streamed in or they can be sent as a whole</param>
    /// <param name="startFromTime"></param>
    /// <returns></returns>
    public CfmStudyContent GetStudyContent(string[] streamFilter, DateTime startFromTime)
    {
      CfmStudyContent returnValue = null;
      CheckConnection(true);

      // A null filter requests everything in one call. A zero-length filter switches to per-stream
      // chunked reads.
      if (streamFilter != null && streamFilter.Length == 0)
        returnValue = GetContentInChunks(startFromTime);
      else
        returnValue = client.GetStudyContent(streamFilter, startFromTime);

      return returnValue;
    }

    /// <summary>
    /// Split the content and return it in chunks
    /// </summary>
    /// <param name="startFromTime"> </param>
    /// <returns></returns>
    private CfmStudyContent GetContentInChunks(DateTime startFromTime)
    {
      // An empty filter returns only per-stream info without the bulk data. If there are no
      // streams, a single unfiltered request is enough.
      CfmStudyContent returnValue = client.GetStudyContent(new string[0], startFromTime);
      if (returnValue.StreamsInfo.Length == 0)
        return client.GetStudyContent(null, startFromTime);

      List<CfmDataStreamContentItemInfo> streamsInfo = new List<CfmDataStreamContentItemInfo>();
      // Content is then fetched one stream per request to keep each reply small. Only the first
      // stream info of each reply is kept.
      foreach (CfmDataStreamContentItemInfo item in returnValue.StreamsInfo)
      {
        string[] temp = {item.StreamId};
        CfmStudyContent chunk = client.GetStudyContent(temp, startFromTime);
        streamsInfo.Add(chunk.StreamsInfo[0]);
      }

      return new CfmStudyContent(streamsInfo.ToArray());
    }

    /// <summary>
    /// Read a file if it is immediately available. Reading large files (100s of megabytes)
    /// is not recommended.
    /// </summary>
    /// <param name="streamId"></param>
    /// <param name="fileInfo">Consists of the list of file paths and file timestamp</param>
    /// <returns></returns>
    public byte[] ReadFile(string streamId, CfmDataStreamFileInfo fileInfo)
    {
      CheckConnection(true);
      try
      {
        return client.ReadFile(streamId, fileInfo);
      }
      catch (FaultException<CfmExceptionErrorReadingFile> exc)
      {
        throw exc.Detail;
      }

    }

    public void WriteFile(string streamId, CfmDataStreamFileInfo fileInfo, byte[] fileContent)
    {
      CheckConnection(true);
      try
      {
        client.WriteFile(streamId, fileInfo, fileContent);
      }
      catch (FaultException<CfmExceptionErrorWritingFile> exc)
      {
        throw exc.Detail;
      }
    }

    public CfmStudyInfo MarkSourceArchivingStarted(CfmStudyInfo destinationArchive)
    {
      CheckConnection(true);
      return client.MarkSourceArchivingStarted(destinationArchive);
    }

    /// <summary>
    /// Read stream data frames from study storage. The stream has to have at least one sample time stamp in the time frame. 
    /// The first selected sample (FrameIndex) will contain the first in range time stamp.
    /// </summary>
    /// <param name="streamId"></param>
    /// <param name="streamTimeFrame">Start time of the frame containing time stamps (DotNetFormatTics) together with 
    /// the number of frames to read.
    /// The first data frame's sample time stamp which is bigger or equal than the timeframe's start time is extracted.
    /// The data frame set will be read from that position on.
    /// </param>
    /// <returns>Data frames of the requested stream.</returns>
    public CfmDataFrame[] GetStudyDataForTimeFrame(string streamId, CfmTimeInterval streamTimeFrame)
    {
      CheckConnection(true);
      return client.GetStudyDataForTimeFrame(streamId, streamTimeFrame);
    }

    /// <summary>
    /// Read stream data frames from study storage.
    /// </summary>
    /// <param name="streamId"></param>
    /// <param name="dataStreamFileInfo">Identifies the data file range in the storage where the reading should start.</param>
    /// <returns>Data frames of the requested stream.</returns>
    public CfmDataFrame GetStudyDataForFile(string streamId, CfmDataStreamFileInfo dataStreamFileInfo)
    {
      CheckConnection(true);
      return client.GetStudyDataForFile(streamId, dataStreamFileInfo);
    }

    /// <summary>
    /// Does the stream exist in the study at all. (Only last modification is checked.)
    /// </summary>
    /// <param name="streamId">Stream id to be checked.</param>
    /// <returns></returns>
    public bool StreamExists(string streamId)
    {
      CheckConnection(true);
      return client.StreamExists(streamId);
    }

    /// <summary>
    /// Write new discrete stream items.
    /// </summary>
    /// <param name="container"></param>
    public void CreateDiscreteStreamItems(CfmDataFrame container)
    {
      CheckConnection(true);
      try
      {
        client.CreateDiscreteStreamItems(container);
      }
      catch (FaultException<CfmExceptionReadonlyAccessError> exc)
      {
        throw exc.Detail;
      }
      catch (FaultException<CfmExceptionReadonlyMedium> exc2)
      {
        throw exc2.Detail;
      }
    }

    /// <summary>
    /// Update existing discrete stream items. (Item can be created if it is not yet exists.) 
    /// </summary>
    /// <param name="container"></param>
    public void UpdateDiscreteStreamItems(CfmDataFrame container)
    {
      CheckConnection(true);
      try
      {
        client.UpdateDiscreteStreamItems(container);
      }
      catch (FaultException<CfmExceptionReadonlyAccessError> exc)
      {
        throw exc.Detail;
      }
      catch (FaultException<CfmExceptionReadonlyMedium> exc2)
      {
        throw exc2.Detail;
      }
    }

    /// <summary>
    /// Delete discrete stream items with given sample time stamps. (Exception is not raised if item does not exist.)
    /// </summary>
    /// <param name="container"></param>
    public void DeleteDiscreteStreamItems(CfmDataFrame container)
    {
      CheckConnection(true);
      try
      {
        client.DeleteDiscreteStreamItems(container);
      }
      catch (FaultException<CfmExceptionReadonlyAccessError> exc)
      {
        throw exc.Detail;
      }
      catch (FaultException<CfmExceptionReadonlyMedium> exc2)
      {
        throw exc2.Detail;
      }

    }

    /// <summary>Get accessories status alerts (cables flippd,transducer move amplifier missing etc..)</summary>
    public CfmAlertItem[] GetAlerts()
    {
      CheckConnection(true);
      return client.GetAlerts();
    }

    /// <summary>Clear alerts (call after attention of physician).</summary>
    public void ClearAlerts()
    {
      CheckConnection(true);
      client.ClearAlerts();
    }

    /// <summary>
    /// Set alert item (e.g. derived from hardware).
    /// </summary>
    /// <param name="alert"></param>
    public void SetAlert(CfmAlertItem alert)
    {
      CheckConnection(true);
      client.SetAlert(alert);
    }

    #endregion

    #region Callback handler 

    /// <summary>
    /// Callback implementation.
    /// </summary>
    [CallbackBehavior(UseSynchronizationContext = false,
      ConcurrencyMode = ConcurrencyMode.Reentrant)]
    public class CallbackHandler : ICfmStudyCallback
    {

      /// <summary>
      /// This is the largest gap, and the largest queue length, tolerated before the reorder queue
      /// is flushed.
      /// </summary>
      private const int MAX_DATAFRAME_IN_QUEUE = 100;
      /// <summary>
      /// This is the number of contiguous in-order frames needed to leave probation mode.
      /// </summary>
      private const int PROBATION_CONTIGUOUS_FRAME_COUNT = 5;

      readonly CfmStudyWrapper owner;
      private List<CfmDataFrame> cfmDataFrameQueue = new List<CfmDataFrame>();
      private uint? lastDataFrameSequenceNumber = null;
      private uint nextDataFrameSequenceNumber
      {
        get
        {
          // Sequence number 0 marks a restart, so after uint.MaxValue the expected number wraps to
          // 1, not 0. With no frame seen yet, 0 is expected. For example, last = 4294967295 gives
          // next = 1, and last = 41 gives next = 42.
          return lastDataFrameSequenceNumber.HasValue ?
                (lastDataFrameSequenceNumber.Value != uint.MaxValue ?
                  lastDataFrameSequenceNumber.Value + 1 : 1) : 0;
        }
      }
      private int probationModeFrameCounter = 0;

      public CallbackHandler(CfmStudyWrapper owner)
      {
        this.owner = owner;
      }
     
      #region ICfmStudyCallback implementation

      /// <summary>
      /// Called when study info changed.
      /// </summary>
      /// <param name="updatedStudyInfo"></param>
      public void OnStudyInfoChanged(CfmStudyInfo updatedStudyInfo)
      {
        var studyInfoChanged = owner.StudyInfoChanged;
        if (studyInfoChanged != null)
          studyInfoChanged(owner, new CfmEventArgsStudyInfo(updatedStudyInfo));
      }

      /// <summary>
      /// Called when dataframe written.
      /// </summary>
      /// <param name="dataFrame"></param>
      public void OnDataFrameWritten(CfmDataFrame dataFrame)
      {
        // Callbacks run reentrant without a synchronization context, so they can overlap. The lock
        // keeps the queue, the last number and the probation counter consistent. DataFrameWritten
        // handlers run while this lock is held.
        lock (cfmDataFrameQueue)
        {
          // Number 0 starts a new run. Anything still queued is fired first, so old frames never
          // follow the restart frame.
          if (dataFrame.SequenceNumber == 0) // restart
          {
            if (cfmDataFrameQueue.Count > 0)
            {
              log.Warn("OnDataFrameWritten, should never happen, queue is not empty (frame count: {0}) when the first data frame arrived ({1}), flush the queue.", cfmDataFrameQueue.Count, dataFrame.FrameTime.ToString("hh:mm:ss ffff"));
              FlushCfmDataFrameQueue();
            }
            FireDataFrameWrittenEvent(dataFrame);
            lastDataFrameSequenceNumber = 0;

          }
          else if (dataFrame.SequenceNumber != nextDataFrameSequenceNumber)  // out of order frame
          {
            // In probation, out-of-order frames skip the queue and are fired at once. Each one
            // becomes the new baseline and restarts the 5-frame count.
            if (probationModeFrameCounter > 0) // probation mode
            {
              log.Trace("OnDataFrameWritten, out of order data frame ({0}, expect: {1}), because we are in probation mode just send out the frame and reset probation frame number counter.", dataFrame.SequenceNumber, nextDataFrameSequenceNumber);
              FireDataFrameWrittenEvent(dataFrame);
              lastDataFrameSequenceNumber = dataFrame.SequenceNumber;
              probationModeFrameCounter = PROBATION_CONTIGUOUS_FRAME_COUNT;
            }
            else
            {
              cfmDataFrameQueue.Add(dataFrame);
              log.Trace("OnDataFrameWritten, out of order data frame ({0}, expect: {1}), added to queue, queued frame count: {2}", dataFrame.SequenceNumber, nextDataFrameSequenceNumber, cfmDataFrameQueue.Count);


              // A frame numbered below the expected one counts as a roll back. Example: next = 10
              // and frame = 7 gives overflow = true and span = 3.
              bool overflow = dataFrame.SequenceNumber < nextDataFrameSequenceNumber;
              uint span = Math.Max(dataFrame.SequenceNumber, nextDataFrameSequenceNumber) - Math.Min(dataFrame.SequenceNumber, nextDataFrameSequenceNumber);

              // A gap wider than int.MaxValue is read as a wrap past uint.MaxValue, so the span is
              // measured the short way round and the direction flips. Example: next = 4294967290
              // and frame = 3 give a raw span of 4294967287. That becomes 4294967295 - 4294967287
              // = 8, and overflow becomes false, so the frame is treated as slightly ahead.
              if (span > int.MaxValue)
              {
                span = uint.MaxValue - span;
                overflow = dataFrame.SequenceNumber > nextDataFrameSequenceNumber;
              }
              // The queue is given up when the frame is behind, when it is 100 or more ahead, or
              // when 100 frames are already waiting. Queued frames are then fired as they are, and
              // this frame becomes the new baseline. Example: next = 10 and frame = 115 gives span
              // = 105, which triggers a flush.
              if (overflow || span >= MAX_DATAFRAME_IN_QUEUE || cfmDataFrameQueue.Count >= MAX_DATAFRAME_IN_QUEUE)
              {
                log.Warn("OnDataFrameWritten, should never happen, flush the queue and enter into probation mode at: {0}, sequence number roll back: {1}, span: {2}, frame count in queue: {3}.", dataFrame.SequenceNumber, overflow, span, cfmDataFrameQueue.Count);
                FlushCfmDataFrameQueue();
                lastDataFrameSequenceNumber = dataFrame.SequenceNumber;
                // After a flush, the next 5 in-order frames must arrive before out-of-order frames
                // are queued again.
                probationModeFrameCounter = PROBATION_CONTIGUOUS_FRAME_COUNT;
              }
            }
          }
          else
          {
            if (probationModeFrameCounter > 0)
            {
              probationModeFrameCounter--;
              if (probationModeFrameCounter == 0) log.Debug("OnDataFrameWritten, leave probation mode at: {0}.", dataFrame.SequenceNumber);
            }

            // This delivers the in-order frame, then drains queued frames while each next number
            // is present. Example: with 12 and 13 queued and 11 arriving, 11, 12 and 13 are fired
            // in that order.
            CfmDataFrame result = dataFrame;
            while (result != null)
            {
              FireDataFrameWrittenEvent(result);
              lastDataFrameSequenceNumber = result.SequenceNumber;
              result = cfmDataFrameQueue.Find(item => item.SequenceNumber == nextDataFrameSequenceNumber);
              if (result != null)
                cfmDataFrameQueue.Remove(result);
            }
          }
        }
      }

      private void FireDataFrameWrittenEvent(CfmDataFrame dataFrame)
      {
        var dataFrameWritten = owner.DataFrameWritten;
        if (dataFrameWritten != null) dataFrameWritten(owner, new CfmEventArgsDataFrame(dataFrame));
      }

      /// <summary>
      /// Frames are fired in the order they were queued, not sorted by sequence number. Callers
      /// must hold the lock on cfmDataFrameQueue.
      /// </summary>
      private void FlushCfmDataFrameQueue()
      {
        if (cfmDataFrameQueue.Count == 0) return;
        cfmDataFrameQueue.ForEach(item =>
        {
          log.Trace("FlushCfmDataFrameQueue, send out data frame, sequence number: {0}, frame time: {1}", item.SequenceNumber, item.FrameTime.ToString("hh:mm:ss ffff"));
          FireDataFrameWrittenEvent(item);
        });
        //reset
        cfmDataFrameQueue.Clear();
      }

      /// <summary>
      /// Called when discrete data element created.
      /// </summary>
      /// <param name="dataFrame"></param>
      public void OnDiscreteStreamElementCreated(CfmDataFrame dataFrame)
      {
        var discreteStreamElementCreated = owner.DiscreteStreamElementCreated;
        if (discreteStreamElementCreated != null)
          discreteStreamElementCreated(owner, new CfmEventArgsDataFrame(dataFrame));
      }

      /// <summary>
      /// Called when discrete data element changed.
      /// </summary>
      /// <param name="dataFrame"></param>
      public void OnDiscreteStreamElementChanged(CfmDataFrame dataFrame)
      {
        var discreteStreamElementChanged = owner.DiscreteStreamElementChanged;
        if (discreteStreamElementChanged != null)
          discreteStreamElementChanged(owner, new CfmEventArgsDataFrame(dataFrame));
      }

      /// <summary>
      /// Called when discrete stream element deleted.
      /// </summary>
      /// <param name="dataFrame"></param>
      public void OnDiscreteStreamElementDeleted(CfmDataFrame dataFrame)
      {
        var discreteStreamElementDeleted = owner.DiscreteStreamElementDeleted;
        if (discreteStreamElementDeleted != null)
          discreteStreamElementDeleted(owner, new CfmEventArgsDataFrame(dataFrame));
      }

      /// <summary>
      /// Called when alerts changed.
      /// </summary>
      /// <param name="alert"></param>
      public void OnAlertChanged(CfmAlertItem alert)
      {
        var alertChanged = owner.AlertChanged;
        if (alertChanged != null)
          alertChanged(owner, new CfmEventArgsAlert(alert));
      }

      /// <summary>
      /// Called when the buffers are committed to the client.
      /// </summary>
      /// <param name="commitedStreams"></param>
      public void OnBuffersCommited(string[] commitedStreams)
      {
        var buffersCommitedChanged = owner.BuffersCommited;
        if (buffersCommitedChanged != null)
          buffersCommitedChanged(owner, new CfmEventArgsBuffersCommited(commitedStreams));
      }

      /// <summary>
      /// Called when the number of external connections changes.
      /// </summary>
      /// <param name="newNumber"></param>
      public void OnNumberOfExternalConnectionsChanged(int newNumber)
      {
        var numberOfExternalConnectionsChanged = owner.NumberOfExternalConnectionsChanged;
        if (numberOfExternalConnectionsChanged != null)
          numberOfExternalConnectionsChanged(owner, new CfmEventArgsNumberOfExternalConnectionsChanged(newNumber));
      }

      ///<summary>
      /// Called when an eeg sampling is started on the amplifier
      ///</summary>
      ///<parameter name="savedConfigurationId">Saved amplifier configuration Id</parameter>
      ///<parameter name="dataPathConfigurationXml">Additional information about the channel ids</parameter>
      public void OnSamplingStarted(byte savedConfigurationId, string dataPathConfigurationXml)
      {
        // This clears the baseline, so the next expected number is 0 and probation ends. The queue
        // itself is not emptied here.
        lock (cfmDataFrameQueue)
        {
          lastDataFrameSequenceNumber = null;
          probationModeFrameCounter = 0;
        }
        var samplingStarted = owner.SamplingStarted;
        if (samplingStarted != null)
          samplingStarted(this, new CfmEventArgsSamplingStarted(savedConfigurationId, dataPathConfigurationXml));

      }

      ///<summary>
      ///Called when the sampling stops on the amplifier unexpectedly
      ///</summary>
      ///<parameter name="savedConfigurationId">Saved amplifier configuration Id</parameter>
      ///<parameter name="dataPathConfigurationXml">Additional information about the channel ids</parameter>
      public void OnUnexpectedStopSampling(byte savedConfigurationId, string dataPathConfigurationXml)
      {
        // Frames still waiting for a gap are delivered before the stop is reported.
        lock (cfmDataFrameQueue)
        {
          FlushCfmDataFrameQueue();
        }

        var unexpectedStopSampling = owner.UnexpectedStopSampling;
        if (unexpectedStopSampling != null)
          unexpectedStopSampling(this, new CfmEventArgsSamplingStarted(savedConfigurationId, dataPathConfigurationXml));
      }

      /// <summary>
      /// Descendants can implement this notification mechanism to get feedback from the server when a firmware upload has been happened
      /// </summary>
      /// <param name="totalsize">total size of firmware</param>
      /// <param name="readbytes">number of read bytes at the moment</param>
      /// <param name="okstatus">is it in a flawless situation</param>
      /// <param name="finished">is the upload finished or not, if aborted false was sent from the server</param>
      public void OnFirmwareUploadEvent(int totalsize, int readbytes, bool okstatus, bool finished)
      {
        var firmwareUploadEvent= owner.FirmwareUploadEvent;
        if (firmwareUploadEvent != null)
          firmwareUploadEvent(this, new CfmEventArgsFirmwareUpload(totalsize,readbytes,okstatus,finished));
      }

      /// <summary>
      /// Descendants can implement this notification mechanism to get feedback from the server when the headbox check process has happened
      /// </summary>
      /// <param name="okstatus">is it in a flawless situation</param>
      /// <param name="finished">is the check finished or not, if aborted false was sent from the server</param>
      public void OnHeadboxCheckEvent(bool okstatus, bool finished)
      {
        var headboxCheckEvent = owner.HeadboxCheckEvent;
        if (headboxCheckEvent != null)
          headboxCheckEvent(this, new CfmEventArgsHeadboxCheck(okstatus, finished));
      }

      /// <summary>
      /// Called when the sampling was stopped.
      /// </summary>
      public void OnSamplingStopped()
      {
        // Frames still waiting for a gap are delivered before SamplingStopped is raised.
        lock (cfmDataFrameQueue)
        {
          FlushCfmDataFrameQueue();
        }

        var samplingStopped = owner.SamplingStopped;
        if (samplingStopped != null)
          samplingStopped(this, EventArgs.Empty);
      }

      #endregion
      /// <summary>
      /// This is one logger shared by all handler instances.
      /// </summary>
      private static readonly NLog.Logger log = NLog.LogManager.GetCurrentClassLogger();
    }

    #endregion
  }
}
