using System;
using CfmShared.Helpers;

namespace CfmClient
{
  /// <summary>
  /// Connector abstracts the connection to CFM Location.
  /// In most cases, the connection that successfully reached the endpoint is already valid for actual usage,
  /// but connectors will compose more complex logic for establishing a secure connection in the future versions.
  /// The CfmLocation functionality accessed through the <see cref="CfmLocationFunctionalityAccessor"/> singleton
  /// after connector has signalized the established connection.
  /// </summary>
  public interface ICfmLocationConnector : ICfmLocationFunctionality
  {
    /// <summary>
    /// Address and port of the server to connect to.
    /// </summary>
    string LocationAddressAndPort { get; set; }

    /// <summary>
    /// Starts connection establishment process. 
    /// </summary>
    void StartConnecting();

    /// <summary>
    /// After connector has served its purpose, it should be released with this method not to waste resources.
    /// </summary>
    void Release();

    /// <summary>
    /// State of the connector. Not to be confused with <see cref="CfmLocationFunctionality"/> state that exists on top of the connector one.
    /// </summary>
    ECfmLocationConnectorStateTag StateTag { get; }

    /// <summary>
    /// Raised when connector transitions to another state (see <see cref="StateTag"/> for more details).
    /// Signal about connection establishment.
    /// </summary>
    event EventHandler<CfmSingleParameterEventArgs<ECfmLocationConnectorStateTag>> ConnectorStateChanged;
  }
}
