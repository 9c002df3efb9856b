using System;
using System.Drawing;
using CfmShared.Data;
using CfmShared.Exceptions;

namespace CfmClient
{
  /// <summary>
  /// Functionality of the backend provided by the CFM Location application.
  /// It operates over certain connection mechanisms, the implementation is encapsulated.
  /// Only the functionality is described here.
  /// </summary>
  public interface ICfmLocationFunctionality
  {
    /// <summary>
    /// Change of medium state (see remarks in <see cref="CfmEventArgsLocationMediumState"/> for details).
    /// </summary>
    event EventHandler<CfmEventArgsLocationMediumState> MediumStateChanged;

    /// <summary>
    /// Different kind of list changes signaled through this event (see <see cref="CfmEventArgsStudiesList"/> for details).
    /// </summary>
    /// <remarks>
    /// Location guarantees that the boundary situation of the studies list (when study is deleted or inserted)
    /// will be properly signaled. Usual data update operations may be postponed for long periods of time and
    /// intermediate updates will not be signaled in this case.
    /// </remarks>
    event EventHandler<CfmEventArgsStudiesList> StudiesListChanged;

    /// <summary>
    /// Change of the location info.
    /// </summary>
    event EventHandler<CfmEventArgsLocationInfo> LocationInfoChanged;

    /// <summary>
    /// Vendor ID, model number, version number (including user specified information parts) and serial number.
    /// </summary>
    /// <returns>Location Id information.</returns>
    /// <exception cref="CfmExceptionServiceError">Service error.</exception>
    CfmLocationInfo GetLocationInfo();

    /// <summary>
    /// Information about all studies; those in the TRASH folder are flagged Trashed.
    /// </summary>
    /// <returns>List of studies.</returns>
    /// <exception cref="CfmExceptionServiceError">Service error.</exception>
    CfmStudyInfo[] GetStudies();

    /// <summary>
    /// Get the state of containing recording medium device.
    /// </summary>
    /// <returns>Present/Absent.</returns>
    ECfmLocationMediumState GetMediumState();

    /// <summary>
    /// Actually available free space within the disk object on which CFM data are supposed to be stored by Location.
    /// </summary>
    /// <returns>Free space in bytes.</returns>
    // Non-standard parameter types are used relaxing the spec to avoid unnecessary difficulties.
    /// <exception cref="CfmExceptionServiceError">Service error.</exception>
    long GetFreeSpaceBytes();

    /// <summary>
    /// Get all properties of the specific study.
    /// </summary>
    /// <param name="studyGuid">Globally unique identifier of the study.</param>
    /// <returns>Study information.</returns>
    // Non-standard parameter types are used relaxing the spec to avoid unnecessary difficulties.
    /// <exception cref="CfmExceptionStudyNotFound">Study with specified GUID was not found.</exception>
    /// <exception cref="CfmExceptionServiceError">Service error.</exception>
    CfmStudyInfo GetStudyInfo(Guid studyGuid);

    /// <summary>
    /// Set Trash folder state to Study.
    /// </summary>
    /// <param name="studyGuid">Globally unique identifier of the study.</param>
    // Non-standard parameter types are used relaxing the spec to avoid unnecessary difficulties.
    /// <exception cref="CfmExceptionReadonlyAccessError">WPConfig=0 or PassEx=1 and WASP=0.</exception>
    /// <exception cref="CfmExceptionReadonlyMedium">WEPConfig=0 or PassEx=1 and WASP=1</exception>
    /// <exception cref="CfmExceptionStudyNotFound">Study with specified GUID was not found.</exception>
    /// <exception cref="CfmExceptionServiceError">Service error.</exception>
    void SendToTrash(Guid studyGuid);

    /// <summary>
    /// Clear Trash folder state from Study.
    /// </summary>
    /// <param name="studyGuid">Globally unique identifier of the study.</param>
    // Non-standard parameter types are used relaxing the spec to avoid unnecessary difficulties.
    /// <exception cref="CfmExceptionReadonlyAccessError">WPConfig=0 or PassEx=1 and WASP=0.</exception>
    /// <exception cref="CfmExceptionReadonlyMedium">WPConfig=0 or PassEx=1 and WASP=1</exception>
    /// <exception cref="CfmExceptionStudyNotFound">Study with specified GUID was not found.</exception>
    /// <exception cref="CfmExceptionServiceError">Service error.</exception>
    void RestoreFromTrash(Guid studyGuid);

    /// <summary>
    /// Remove Study from Trash folder.
    /// </summary>
    /// <param name="studyGuid">Globally unique identifier of the study.</param>
    // Non-standard parameter types are used relaxing the spec to avoid unnecessary difficulties.
    /// <exception cref="CfmExceptionReadonlyAccessError">WPConfig=0 or PassEx=1 and WASP=0.</exception>
    /// <exception cref="CfmExceptionReadonlyMedium">WPConfig=0 or PassEx=1 and WASP=1</exception>
    /// <exception cref="CfmExceptionStudyNotFound">Study with specified GUID was not found.</exception>
    /// <exception cref="CfmExceptionCannotDeleteStudy">Study cannot be completely deleted because study is not in the Trash.</exception>
    /// <exception cref="CfmExceptionServiceError">Service error.</exception>
    void DeleteFromTrash(Guid studyGuid);

    /// <summary>
    /// Remove Study from Archive queue.
    /// </summary>
    /// <param name="guid">Globally unique identifier of the study.</param>
    void RemoveFromArchiveQueue(Guid guid);

    /// <summary>
    /// Add Study into Archive queue.
    /// </summary>
    /// <param name="guid">Globally unique identifier of the study.</param>
    void AddToArchiveQueue(Guid guid);

    /// <summary>
    /// Get list of studies in Archive queue.
    /// </summary>
    /// <returns>List of studies.</returns>
    CfmStudyInfo[] GetArchiveQueue();

    /// <summary>
    /// Capture snapshot, compress and store it into Snapshots folder on the recording medium.
    /// </summary>
    /// <param name="snapshotImage">Clipboard data.</param>
    /// <param name="description">Image description. Limit to 1024, is NULL description is impossible.</param>
    /// <returns>File name of the created file (relative within the Snapshots folder).</returns>
    string SaveSnapshot(Image snapshotImage, string description);

    /// <summary>
    /// Create .XML file and store report element data into Reports folder on the recording medium.
    /// </summary>
    /// <param name="reportTimeStamp">Report time stamp.</param>
    /// <param name="data">Serialized report element.</param>
    /// <param name="description">Report description. Limit to 1024, is NULL description is impossible.</param>
    /// <param name="startIndex">First byte will be written if NewFile is false.</param>
    /// <param name="count">Number of bytes to write is NewFile is false.</param>
    /// <param name="newFile">Creates new .XML file and writes all passed bytes only if set to TRUE.</param>
    /// <param name="fileType">Specifies the CfmReport file type.</param>
    /// <returns>File name of the created file (relative within the Reports folder).</returns>
    string SaveReportData(DateTime reportTimeStamp, byte[] data, string description, int startIndex, int count, bool newFile, ECfmReportFileType fileType);
  }
}
