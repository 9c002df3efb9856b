using System.Threading;
using CfmClient.CfmServerReference;
using CfmShared.Data;
using CfmShared.Exceptions;

namespace CfmClient
{
  /// <summary>
  /// Connection functionality for block <see cref="ICfmLocationFunctionality"/>.
  /// Using this interface, the client specifies the server to the client and initiates the data exchange.
  /// </summary>
  public interface ICfmLocationWrapper : ICfmLocationFunctionality
  {
    /// <summary>
    /// Obtain connection between objects and setup the connection
    /// </summary>
    /// <param name="addresAndPort"> Full TCP/IP address of CFM Location, e.g. 203.0.113.10:8734.</param>
    /// <exception cref="CfmExceptionServiceError">Service error.</exception>
    void Connect(string addresAndPort);

    /// <summary>
    /// Obtain connection between objects and setup the connection
    /// </summary>
    /// <param name="addresAndPort">IP address of endpoint and port number.</param>
    /// <param name="stopConnecting">Will be signaled, when waiting should stop.</param>
    /// <param name="retryInterval">Wait between connection trials.</param>
    /// <returns>If true, connection was successfull.</returns>
    bool TryToConnect(string addresAndPort, ManualResetEvent stopConnecting, System.TimeSpan retryInterval);

    /// <summary>
    /// Returns true if connection is established, false otherwise.
    /// </summary>
    bool IsConnected { get; }

    /// <summary>
    /// Disconnect. Idempotent operation.
    /// </summary>
    void Disconnect();

    /// <summary>
    /// Gets IP address and port number.
    /// </summary>
    string AddressAndPort { get; }
  }
}
