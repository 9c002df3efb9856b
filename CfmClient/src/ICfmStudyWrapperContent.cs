using System;
using CfmShared.Data;
using CfmShared.Exceptions;

namespace CfmClient
{
  /// <summary>
  /// Interface that allows for managing the content of a given <see cref="CfmStudy"/>
  /// </summary>
  public interface ICfmStudyWrapperContent
  {
    /// <summary>
    /// Obtains the current content of the study.
    /// </summary>
    /// <param name="streamFilter">The array of stream names to be included in the request. If null or empty, all streams will be taken.</param>
    /// <param name="startFromTime">Start time of the interval. If min value, request full study content.</param>
    /// <returns>CFM Study content information.</returns>
    /// <exception cref="CfmExceptionServiceError">Service error.</exception>
    CfmStudyContent GetStudyContent(string[] streamFilter, DateTime startFromTime);
  }
}
