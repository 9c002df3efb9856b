using CfmShared.Data;
using CfmShared.Exceptions;

namespace CfmClient
{
  /// <summary>
  /// Interface that allows for reading raw data reporesented by <see cref="CfmDataStream"/> files from a given <see cref="CfmStudy"/>.
  /// </summary>
  public interface ICfmStudyWrapperFileReader
  {
    /// <summary>
    /// Read file contents, copy it to the buffer and return.
    /// </summary>
    /// <param name="streamId">ID of the stream to read the file from.</param>
    /// <param name="fileInfo">File specification - position and lenght. Offset is measured in bytes with no respect to the structure of the file.</param>
    /// <returns>Buffer with requested data.</returns>
    byte[] ReadFile(string streamId, CfmDataStreamFileInfo fileInfo);
  }
}
