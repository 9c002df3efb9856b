/*
 * Disconnected state: starts a background connect loop and holds the timeouts used to build each
 * net.tcp client. StartConnecting resets the controller's stop event, runs ConnectorThread through
 * a delegate's BeginInvoke with the controller's StartConnectionAsyncCallback as the completion
 * callback, and immediately switches the controller to Connecting. ConnectorThread keeps trying to
 * open a location client until one opens or the stop event is set, and replaces the client after
 * each failed Open. The binding built here carries fixed message-size limits along with the
 * configured timeouts.
 */
using System;
using System.ServiceModel;
using CfmClient.CfmServerReference;
using System.Threading;
using NLog;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace CfmClient
{
    class CfmLocationConnectorStateDisconnected :
        CfmLocationConnectorState
    {
        /// <summary>
        /// Seconds; CreateBinding turns this into the binding's OpenTimeout.
        /// </summary>
        readonly int openTimeoutSec;
        /// <summary>
        /// Seconds; used for both ReceiveTimeout and SendTimeout.
        /// </summary>
        readonly int sendReceiveTimeoutSec;

        public CfmLocationConnectorStateDisconnected(int openTimeoutSec, int sendReceiveTimeoutSec)
            : base(ECfmLocationConnectorStateTag.Disconnected)
        {
            this.openTimeoutSec = openTimeoutSec;
            this.sendReceiveTimeoutSec = sendReceiveTimeoutSec;
        }

        internal override void StartConnecting(CfmLocationConnectorController cfmLocationConnectorController)
        {
            AsyncCallback
                callback = new AsyncCallback(cfmLocationConnectorController.StartConnectionAsyncCallback);

            ConnectorDelegate
                connectorThreadDelegate = new ConnectorDelegate(ConnectorThread);

            CfmLocationClient
                client = null;

            // The reset must come before the loop starts, or a stop signalled by an earlier
            // Release would end the new loop at once.
            cfmLocationConnectorController.StopConnectingEvent.Reset();

            // The delegate itself is passed as the async state so the completion callback can
            // reach it and call EndInvoke. The out client from ConnectorThread is only delivered
            // through EndInvoke.
            connectorThreadDelegate.BeginInvoke
                (
                    cfmLocationConnectorController,
                    cfmLocationConnectorController.StopConnectingEvent,
                    out client,
                    new AsyncCallback(cfmLocationConnectorController.StartConnectionAsyncCallback),
                    connectorThreadDelegate
                );

            // The switch happens right after queueing, so the loop runs while the controller is
            // already in Connecting, whose Release can stop it.
            cfmLocationConnectorController.ChangeState(ECfmLocationConnectorStateTag.Connecting);
        }

        void ConnectorThread(CfmLocationConnectorController cfmLocationConnectorController, ManualResetEvent stopEvent, out CfmLocationClient locationClient)
        {
            String
                endpointAddress = String.Format("net.tcp://{0}/CfmStorageServer/ICfmLocation", cfmLocationConnectorController.Data.AddressAndPort);

            // Wrapping the controller in the InstanceContext makes it the target of the server's
            // duplex callbacks.
            InstanceContext
                context = new InstanceContext(cfmLocationConnectorController);

            NetTcpBinding
                binding = CreateBinding(openTimeoutSec, sendReceiveTimeoutSec);


            locationClient = new CfmLocationClient(context, binding, new EndpointAddress(endpointAddress));

            // MaxItemsInObjectGraph is raised to int.MaxValue on every contract operation, so
            // large replies such as long study lists are not rejected by the serializer's default
            // item limit.
            foreach (OperationDescription op in locationClient.ChannelFactory.Endpoint.Contract.Operations)
            {
                DataContractSerializerOperationBehavior
                    dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>();

                if (dataContractBehavior != null)
                {
                    dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                }
            }

            // We need to loop here so that the server
            // doesn't need to be running to start (or restart) the
            // service.
            while (locationClient.State != CommunicationState.Opened && !stopEvent.WaitOne(0))
            {
                try
                {
                    locationClient.Open();
                }
                catch (Exception ex)
                {
                    LogManager.GetCurrentClassLogger().Error("locationClient Open threw with message: {0}", ex.Message);

                    // A client whose Open threw is left Faulted and cannot be reopened, so a fresh
                    // one is built for the next attempt. The out parameter always holds the latest
                    // client.
                    locationClient = CreateLocationClient(cfmLocationConnectorController);

                    // Waits up to 3 seconds between attempts but returns early when stop is
                    // signalled; the loop condition then sees the event and exits.
                    stopEvent.WaitOne(TimeSpan.FromSeconds(3));
                }
            }

        }

        /// <summary>
        /// Builds a client exactly as ConnectorThread builds its first one: same endpoint, callback
        /// context, binding and graph limit.
        /// </summary>
        private CfmLocationClient CreateLocationClient(CfmLocationConnectorController cfmLocationConnectorController)
        {
            String
                endpointAddress = String.Format("net.tcp://{0}/CfmStorageServer/ICfmLocation", cfmLocationConnectorController.Data.AddressAndPort);

            InstanceContext
                context = new InstanceContext(cfmLocationConnectorController);

            NetTcpBinding
                binding = CreateBinding(openTimeoutSec, sendReceiveTimeoutSec);

            CfmLocationClient
                result = new CfmLocationClient(context, binding, new EndpointAddress(endpointAddress));

            foreach (OperationDescription op in result.ChannelFactory.Endpoint.Contract.Operations)
            {
                DataContractSerializerOperationBehavior
                    dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>();

                if (dataContractBehavior != null)
                {
                    dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                }
            }

            return result;
        }

        protected static NetTcpBinding CreateBinding(int openTimeoutSec, int sendReceiveTimeoutSec)
        {
            // The binding uses no transport or message security. The second argument enables a
            // reliable session.
            NetTcpBinding
                result = new NetTcpBinding(SecurityMode.None, true);

            // Mono has no reliable session over net.tcp and leaves ReliableSession null.
            if (result.ReliableSession != null) result.ReliableSession.InactivityTimeout = TimeSpan.MaxValue;
            // Each timeout is built with FromSeconds, so a value of 30 gives a 30-second timeout.
            result.OpenTimeout = TimeSpan.FromSeconds(openTimeoutSec);
            result.ReceiveTimeout = TimeSpan.FromSeconds(sendReceiveTimeoutSec);
            result.SendTimeout = TimeSpan.FromSeconds(sendReceiveTimeoutSec);
            // Limits are 100 MiB for the buffer pool, 10 MiB for a single message and buffer, and
            // 1 MiB for array length and bytes per read.
            result.MaxBufferPoolSize = 104857600;
            result.MaxBufferSize = 10485760;
            result.MaxReceivedMessageSize = 10485760;
            result.ReaderQuotas.MaxArrayLength = 1048576;
            result.ReaderQuotas.MaxBytesPerRead = 1048576;

            return result;
        }

        /// <summary>
        /// There is no client or loop to stop in this state, so releasing does nothing.
        /// </summary>
        internal override void Release(CfmLocationConnectorController cfmLocationConnectorController, ref CfmLocationClient locationClient)
        {
        }

        internal override ECfmLocationConnectorStateTag
            StartConnectionAsyncCallback(CfmLocationConnectorController cfmLocationConnectorController, ref CfmLocationClient locationClient)
        {
            // A completion callback arriving in this state leaves the connector Disconnected.
            return ECfmLocationConnectorStateTag.Disconnected;
        }

        internal override void SetAddressAndPort(CfmLocationConnectorController cfmLocationConnectorController, String value)
        {
            // The new value is stored in the controller's data and is read when the next connect
            // builds its endpoint string.
            cfmLocationConnectorController.Data.AddressAndPort = value;
        }
    }
}
