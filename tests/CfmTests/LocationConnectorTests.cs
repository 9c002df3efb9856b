/*
 * Checks that a location connector made by CfmClientClassFactory goes from Disconnected to
 * Connecting when started and back to Disconnected on Release. It also checks that each of those
 * two changes raises ConnectorStateChanged once, in order.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using CfmClient;
using Xunit;

namespace CfmTests
{
    public class LocationConnectorTests
    {
        [Fact]
        public void StartConnectingReportsConnectingAndReleaseReturnsToDisconnected()
        {
            // Port 0 lets the system pick a free port. Stopping the listener straight away leaves
            // that port with nothing listening, so the connector has no server there to reach
            // during the test.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int freePort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            ICfmLocationConnector connector = CfmClientClassFactory.CreateLocationConnector(2, 2);
            var reported = new List<ECfmLocationConnectorStateTag>();
            connector.ConnectorStateChanged += (s, e) => reported.Add(e.Parameter);
            connector.LocationAddressAndPort = "127.0.0.1:" + freePort;
            Assert.Equal(ECfmLocationConnectorStateTag.Disconnected, connector.StateTag);

            connector.StartConnecting();
            Assert.Equal(ECfmLocationConnectorStateTag.Connecting, connector.StateTag);

            connector.Release();
            Assert.Equal(ECfmLocationConnectorStateTag.Disconnected, connector.StateTag);
            // The Disconnected state the connector starts in is not reported, so the list holds
            // exactly the two transitions.
            Assert.Equal(new[] { ECfmLocationConnectorStateTag.Connecting, ECfmLocationConnectorStateTag.Disconnected }, reported.ToArray());
        }
    }
}
