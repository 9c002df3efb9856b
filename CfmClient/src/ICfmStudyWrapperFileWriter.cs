using CfmShared.Data;
using CfmShared.Exceptions;

namespace CfmClient
{
  /// <summary>
  /// Interface that allows for writing raw data reporesented by <see cref="CfmDataStream"/> files to a given <see cref="CfmStudy"/>.
  /// </summary>
  public interface ICfmStudyWrapperFileWriter
  {    /// <summary>
    /// Request file write operation - open file of specified name and write the provided buffer.
    /// </summary>
    /// <param name="streamId">ID of the stream to write the file to.</param>
    /// <param name="fileInfo">File specification - position and lenght. Offset is measured in bytes with no respect to the structure of the file.</param>
    /// <param name="fileContent">Buffer with data to be written to the file.</param>
    void WriteFile(string streamId, CfmDataStreamFileInfo fileInfo, byte[] fileContent);
  }
}
