namespace CfmClient
{
  /// <summary>
  /// This interface describes the functionality that allows to check the connection of the implementing entity.
  /// </summary>
  public interface ICfmConnectionCheck
  {
    /// <summary>
    /// Returns true if connection is established, false otherwise.
    /// </summary>
    bool IsConnected { get; }
  }
}
