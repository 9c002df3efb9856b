/*
 * Enumerates the connection stages a location connector reports through StateTag and
 * ConnectorStateChanged.
 */
namespace CfmClient
{
  /// <summary>
  /// Values are implicitly numbered 0 to 4, so an unset value reads as Disconnected.
  /// </summary>
  public enum ECfmLocationConnectorStateTag
  {
    Disconnected,
    Connecting,
    ConnectedMediumAbsent,
    ConnectedMediumLoading,
    ConnectedMediumPresent
  };
}
