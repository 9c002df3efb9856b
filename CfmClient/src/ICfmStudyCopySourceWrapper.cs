using CfmShared.Data;
using CfmShared.Exceptions;

namespace CfmClient
{
  /// <summary>
  /// The client side of Study Copy operation requires specific interface, that enables the communication
  /// with the CFM Analysis application. 
  /// Combined with <see cref="ICfmStudyCopyDestinationWrapper"/>, <see cref="ICfmStudyWrapperContent"/> and <see cref="ICfmStudyWrapperFileWriter"/>
  /// it provides the data exchange mechanisms and functionality for maintaining the Archive and Copy operation.
  /// </summary>
  public interface ICfmStudyCopySourceWrapper : ICfmConnectionCheck, ICfmStudyWrapperContent, ICfmStudyWrapperFileReader
  {
    /// <summary>
    /// Connect a study in order to copy it.
    /// Source study information is retrieved.
    /// </summary>
    /// <param name="addressAndPort">Endpoint address and port.</param>
    /// <param name="studyToOpen">The study to open.</param>
    /// <returns>Actual info about the study to be archived (Source study).</returns>
    /// <exception cref="CfmExceptionStudyNotFound">Study with specified id was not found.</exception>
    /// <exception cref="CfmExceptionServiceError">Service error.</exception>
    CfmStudyInfo ConnectStudyCopySource(string addressAndPort, System.Guid studyToOpen);

    /// <summary>
    /// Changes state of the source study to act as the Source study of archiving.
    /// </summary>
    /// <param name="destinationArchive">Info about study to be archived. Ignored in this implementation.</param>
    /// <returns>Actual source study info.</returns>
    CfmStudyInfo MarkSourceArchivingStarted(CfmStudyInfo destinationArchive);

    /// <summary>
    /// Changes state of the source study to acknowledge that archiving has finished an release of study is possible.
    /// </summary>
    /// <exception cref="CfmExceptionStudyNotFound">Exception in case the study does not exist.
    /// Exception only indicates the problem, the Location application was not affected.</exception>
    /// <exception cref="CfmExceptionServiceError">Service error.</exception>
    void DisconnectStudyCopySource();
  }
}
