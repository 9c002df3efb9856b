using System;
using CfmClient.CfmServerReference;
using CfmShared.Data;
using CfmShared.Exceptions;
using CfmShared.SharedSettings;

namespace CfmClient
{
  /// <summary>
  /// Interface for accessing a <see cref="CfmStudy"/>.
  /// </summary>
  public interface ICfmStudyWrapper : ICfmConnectionCheck, ICfmStudyWrapperContent
  {
    /// <summary>
    /// Reads the location policy of the recoring medium on which the study is located.
    /// </summary>
    /// <returns>The policy for the location of the current study (<see cref="ECfmLocationPolicy"/>).</returns>
    ECfmLocationPolicy GetLocationPolicy();

    /// <summary>
    /// Create a study in order to record to it in CFM Head application. 
    /// </summary>
    /// <param name="addresAndPort">String containing endpoint address and port.</param>
    /// <param name="editInfo">Study information to be stored.</param>
    /// <returns>Copy of the study information after it is stored.</returns>
    /// <exception cref="CfmExceptionStudyNotFound">Study with specified guid already exists.</exception>
    /// <exception cref="CfmExceptionServiceError">Service error.</exception>
    CfmStudyInfo CreateStudy(string addresAndPort, CfmStudyInfo editInfo);

    /// <summary>
    /// Connect object to CFM Study.
    /// </summary>
    /// <param name="addresAndPort">String containing endpoint address and port.</param>
    /// <param name="guid">Guid of the CFM Study to which it will be connected.</param>
    /// <param name="subscriptionType">Type of subscription related to receiving events about Study changes.</param>
    /// <returns>CFM Study information structure.</returns>
    /// <exception cref="CfmExceptionStudyNotFound">Thrown only in case that non existent recoring study is tried to connect to. Exception only indicates the problem, the Location application was not affected.</exception>
    /// <exception cref="CfmExceptionServiceError">Service error.</exception>
    CfmStudyInfo Connect(string addresAndPort, Guid guid, ECfmStudyDataSubscriptionType subscriptionType);

    /// <summary>
    /// Disconnect object from CFM Study. Idempotent operation.
    /// </summary>
    /// <exception cref="CfmExceptionServiceError">Service error.</exception>
    void Disconnect();

    /// <summary>
    /// Counts external entities using the study. (Does not count CFM Head App.)
    /// </summary>
    /// <returns>The number of all other clients that are currently connected to CFM study.</returns>
    /// <exception cref="CfmExceptionServiceError">Service error.</exception>
    int GetNumberOfExternalConnections();

    /// <summary>
    /// Get the current time on Location.
    /// </summary>
    /// <returns>Date and time of current Location time.</returns>
    DateTime GetServerTime();

    // HEADBOX INTERACTION (START/STOP RECORDING)

    /// <summary>
    /// Check if headbox hardware is configured for the current study.
    /// </summary>
    /// <returns>True if headbox hardware is configured.</returns>
    bool IsHeadboxConfigured();

    /// <summary>
    /// Check if a headbox prepared for the current study is currently open.
    /// </summary>
    /// <returns>True if the headbox for the current study is open.</returns>
    bool OpenHeadbox();

    /// <summary>
    /// Check if Firmware update is needed for connected headbox.
    /// </summary>
    /// <returns>True if the headbox for the current study is open, share else.</returns>
    bool IsFirmwareUpdateRequired();

    /// <summary>
    /// Starts firmware update for connected headbox. Connected events will be raised at the and and during operation.
    /// </summary>
    void UploadFirmware();

    /// <summary>
    /// Starts headbox check. Connected events will be raised at the and and during operation.
    /// </summary>
    void HeadboxCheck();

    /// <summary>Starts sampling of openned headbox.</summary>
    void StartSampling(byte savedConfigurationId, string dataPathConfiguration);

    /// <summary>Dtops sampling on the headbox openned for the current study.</summary>
    void StopSampling();

    /// <summary>Close the headbox for the current study.</summary>
    void CloseHeadbox();

    // GET STUDY INFORMATION FROM CFM

    /// <summary>Gets the info about the existing study.</summary>
    /// <returns>Study information.</returns>
    /// <exception cref="CfmExceptionStudyNotFound">Thrown only in case that non existent recoring study is required. Exception only indicates the problem, the Location application was not affected.</exception>
    /// <exception cref="CfmExceptionServiceError">Service error.</exception>
    CfmStudyInfo GetStudyInfo();

    /// <summary>
    /// Update study information.
    /// </summary>
    /// <param name="updatedInfo">Structure containing info about the study that was worked with, but not as a server - file testee info, sensor type, etc, that was not saved after last update. </param>
    /// <returns> Structure containing OverallFlags, Duration, BatchesCount, BatchesSize - the information that was produced or changed.</returns>
    /// <exception cref="CfmExceptionServiceError">Service error.</exception>
    CfmStudyInfo UpdateStudyInfo(CfmStudyInfo updatedInfo);

    /// <summary>
    /// Creates an object containing studie's dataframesm that come in specified stream for specified timeframe. iif timeFrame.Start is DateTime.MinValue, than the last batches will be returned
    /// </summary>
    /// <param name="streamId">Data stream id.</param>
    /// <param name="dataStreamFileInfo">Time frame of data.</param>
    /// <returns>Data frame container from the stream.</returns>
    /// <exception cref="CfmExceptionStudyNotFound">Thrown only in case that non existent recoring study is required. Underlying implementation ensures this is not the case. Exception only indicates the problem, the Location application was not affected.</exception>
    /// <exception cref="CfmExceptionServiceError">Service error.</exception>
    CfmDataFrame GetStudyDataForFile(string streamId, CfmDataStreamFileInfo dataStreamFileInfo);

    /// <summary>Get study data collection for specified time interval.</summary>
    /// <param name="streamId">Data stream id.</param>
    /// <param name="streamTimeFrame">Time frame of data.</param>
    /// <returns>Array of data frame containers.</returns>
    /// <exception cref="CfmExceptionStudyNotFound">Thrown only in case that non existent recoring study is required. Underlying implementation ensures this is not the case. Exception only indicates the problem, the Location application was not affected.</exception>
    /// <exception cref="CfmExceptionServiceError">Service error.</exception>
    CfmDataFrame[] GetStudyDataForTimeFrame(string streamId, CfmTimeInterval streamTimeFrame);

    /// <summary>
    /// Object checks if interesting stream is present in current study.
    /// </summary>
    /// <param name="streamId">The name of the interesting stream, that must be checked.</param>
    /// <returns>True if stream is in study content.</returns>
    bool StreamExists(string streamId);

    // VIRTUAL STREAM

    /// <summary>Adds a discrete data item into the CFM Study.</summary>
    /// <param name="container">Dataframe container containing discrete data item to be put to CFM Study.</param>
    /// <returns>Dataframe container with items assigned with stream identifier and time codes.</returns>
    /// <exception cref="CfmExceptionStudyNotFound">Thrown only in case that non existent recoring study is required. Underlying implementation ensures this is not the case. Exception only indicates the problem, the Location application was not affected.</exception>
    /// <exception cref="CfmExceptionServiceError">Service error.</exception>
    void CreateDiscreteStreamItems(CfmDataFrame container);

    /// <summary>Updates a discrete data item into the CFM Study.</summary>
    /// <param name="container">Dataframe container containing the modified discrete data item.</param>
    /// <exception cref="CfmExceptionStudyNotFound">Thrown only in case that non existent recoring study is required. Underlying implementation ensures this is not the case. Exception only indicates the problem, the Location application was not affected.</exception>
    /// <exception cref="CfmExceptionServiceError">Service error.</exception>
    /// <exception cref="CfmExceptionEventDataNotFound">Data with specified timestamp and type were not found in specified stream.</exception>
    void UpdateDiscreteStreamItems(CfmDataFrame container);

    /// <summary>Delete the discrete data item in the CFM Study.</summary>
    /// <param name="container">Dataframe container containing the discrete data item to be removed.</param>
    /// <exception cref="CfmExceptionStudyNotFound">Thrown only in case that non existent recoring study is required. Underlying implementation ensures this is not the case. Exception only indicates the problem, the Location application was not affected.</exception>
    /// <exception cref="CfmExceptionServiceError">Service error.</exception>
    /// <exception cref="CfmExceptionEventDataNotFound">Data with specified timestamp and type were not found in specified stream.</exception>
    void DeleteDiscreteStreamItems(CfmDataFrame container);

    // ALERT

    /// <summary>
    /// Get all events since the study start.
    /// </summary>
    /// <returns>List of all events.</returns>
    CfmAlertItem[] GetAlerts();

    /// <summary>
    /// Deletes all alerts
    /// </summary>
    void ClearAlerts();

    /// <summary>
    /// Issue an event into the CFM Study.
    /// </summary>
    /// <param name="alert">The event data.</param>
    void SetAlert(CfmAlertItem alert);

    /// <summary>
    /// Raised when a number of external connections change.
    /// </summary>
    event EventHandler<CfmEventArgsNumberOfExternalConnectionsChanged> NumberOfExternalConnectionsChanged;

    /// <summary>
    /// Raised upon recording end - all participants will obtain the signal.
    /// </summary>
    event EventHandler<CfmEventArgsStudyInfo> StudyInfoChanged;

    /// <summary>
    /// Raised when new data obtained from Headbox - signaled to all OBSERVERS of the study.
    /// </summary>
    event EventHandler<CfmEventArgsDataFrame> DataFrameWritten;

    /// <summary>
    /// Raised when commit occurs.
    /// </summary>
    event EventHandler<CfmEventArgsBuffersCommited> BuffersCommited;

    /// <summary>
    /// Raised upon recording start - all participants will obtain the signal.
    /// </summary>
    event EventHandler<CfmEventArgsSamplingStarted> SamplingStarted;

    /// <summary>
    /// Raised in surprising situations - all participants will obtain the signal.
    /// </summary>
    event EventHandler<CfmEventArgsSamplingStarted> UnexpectedStopSampling;

    /// <summary>
    /// Raised upon firmware update related to the current study.
    /// </summary>
    event EventHandler<CfmEventArgsFirmwareUpload> FirmwareUploadEvent;

    /// <summary>
    /// Raised upon headbox check related to the current study.
    /// </summary>
    event EventHandler<CfmEventArgsHeadboxCheck> HeadboxCheckEvent;

    /// <summary>
    /// Raised upon recording end - all participants will obtain the signal.
    /// </summary>
    event EventHandler SamplingStopped;

    /// <summary>
    /// Raised when a new item is about to be added to discrete stream.
    /// </summary>
    event EventHandler<CfmEventArgsDataFrame> DiscreteStreamElementCreated;

    /// <summary>
    /// Raised when an item in the discrete stream was modified.
    /// </summary>
    event EventHandler<CfmEventArgsDataFrame> DiscreteStreamElementChanged;

    /// <summary>
    /// Raised when an item in the discrete stream is about to be deleted.
    /// </summary>
    event EventHandler<CfmEventArgsDataFrame> DiscreteStreamElementDeleted;

    /// <summary>
    /// Raised when random event is generated or repeated in the study.
    /// </summary>
    event EventHandler<CfmEventArgsAlert> AlertChanged;
  }
}
