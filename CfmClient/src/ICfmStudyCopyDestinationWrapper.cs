using CfmShared.Data;
using CfmShared.Exceptions;

namespace CfmClient
{
  /// <summary>
  /// The client side of Study Archive and Study Export operations requires specific interface, that enables the communication
  /// with the Analysis and CFM Location application.
  /// Combined with <see cref="ICfmStudyArchiveSourceWrapper"/>, <see cref="ICfmStudyWrapperContent"/> and <see cref="ICfmStudyWrapperFileReader"/>
  /// it provides the data exchange mechanisms and functionality
  /// for maintaining the Archive and Copy operation.
  /// </summary>
  public interface ICfmStudyCopyDestinationWrapper : ICfmConnectionCheck, ICfmStudyWrapperContent, ICfmStudyWrapperFileWriter
  {
    /// <summary>Create a study in order to copy to it in CFM Location application. </summary>
    /// <param name="addresAndPort">String containing endpoint address and port.</param>
    /// <param name="originalStudy">Study information to be stored.</param>
    /// <param name="isAsIs">Specifies whether the destination server is asked for giving the AsIs or Deidenitified mapping.</param>
    /// <param name="deidentify"> Indicates if copied study should be de personified. </param>
    /// <returns>Copy of the study information after it is stored.</returns>
    // Non-standard parameter types are used relaxing the spec to avoid unnecessary difficulties.
    /// <exception cref="CfmExceptionStudyNotFound">Study with specified guid already exists.</exception>
    /// <exception cref="CfmExceptionServiceError">Service error.</exception>
    CfmStudyInfo CreateCopyDestination(string addresAndPort, CfmStudyInfo originalStudy, bool isAsIs, bool deidentify);

    /// <summary>
    /// Releases resources used by destination. 
    /// </summary>
    /// <param name="copySucceeded">True if archiving has finished successfully, false otherwise.</param>
    void CloseCopyDestination(bool copySucceeded);
  }
}
