/*
 * Wraps a WCF duplex client over net.tcp: a subclass builds the client in InstantiateClient, and
 * this base opens, tracks and closes it. The client field is the only connection state, and null
 * means disconnected. CheckConnection turns a call made in the wrong state into an
 * ApplicationException. Connect makes a single attempt and TryToConnect retries until it succeeds
 * or a stop signal arrives. Once either has connected, Disconnect must run before either can be
 * used again.
 */
using System;
using System.ServiceModel;
using System.Threading;

namespace CfmClient
{
	public abstract class CfmConnectionBase<IClient, Client, ICallback, CallbackImplementation> 
		where IClient : class
		where Client : DuplexClientBase<IClient>
        where ICallback : class
        where CallbackImplementation : ICallback
    {
        protected Client client;
        protected CallbackImplementation callbackHandler;
		protected string endpointAddressFormat;

		public CfmConnectionBase(string endpointAddressFormat)
		{
			this.endpointAddressFormat = endpointAddressFormat;
		}

		public bool IsConnected
		{
			get { return (client != null); }
		}

		protected void CheckConnection(bool shouldExist)
		{	
			if (shouldExist && !IsConnected)
			{
				throw new ApplicationException(GetType ().ToString () + ": client hasn't been connected to a server yet.");
			}

			if (!shouldExist && IsConnected)
			{
				throw new ApplicationException(GetType().ToString() + ": client has already been connected to a server.");
			}
		}

		/// <summary>
		/// Both timeouts are in seconds. The buffer pool allows 104857600 bytes (100 MiB).
		/// MaxBufferSize and MaxReceivedMessageSize are both 10485760 (10 MiB), kept equal as
		/// buffered transfer requires.
		/// </summary>
		protected NetTcpBinding CreateBinding(int openTimeout, int sendReceiveTimeoutSec)
		{
            // The second argument turns on reliable session; where it exists, its inactivity
            // timeout is set to the maximum so an idle session is not dropped.
            NetTcpBinding tcpBinding = new NetTcpBinding(SecurityMode.None, true);
            // Mono has no reliable session over net.tcp and leaves ReliableSession null.
            if (tcpBinding.ReliableSession != null) tcpBinding.ReliableSession.InactivityTimeout = TimeSpan.MaxValue;
            tcpBinding.OpenTimeout = TimeSpan.FromSeconds(openTimeout);
            tcpBinding.ReceiveTimeout = TimeSpan.FromSeconds(sendReceiveTimeoutSec);
            tcpBinding.SendTimeout = TimeSpan.FromSeconds(sendReceiveTimeoutSec);
            tcpBinding.MaxBufferPoolSize = 1024 * 1024 * 100;
            tcpBinding.MaxBufferSize = 10485760;
            tcpBinding.MaxReceivedMessageSize = 10485760;
            tcpBinding.ReaderQuotas.MaxArrayLength = 1024 * 1024;
            tcpBinding.ReaderQuotas.MaxBytesPerRead = 1024 * 1024;
            tcpBinding.ReaderQuotas.MaxNameTableCharCount = 1024 * 1024;
            return tcpBinding;
		}

		protected void Connect(string addresAndPort, CallbackImplementation callbackHandler)
		{
			CheckConnection(false);

			string endpointAddress = string.Format(endpointAddressFormat, addresAndPort);

            this.callbackHandler = callbackHandler;
            InstanceContext context = new InstanceContext(callbackHandler);

            client = InstantiateClient(context, endpointAddress);
			// If Open throws, the field is reset so IsConnected stays false and Connect can be
			// tried again; the exception still reaches the caller.
			try { client.Open(); }
			catch { client = null; throw; }
		}

		protected virtual bool TryToConnect(ManualResetEvent stopConnecting, TimeSpan timeout, string addresAndPort, CallbackImplementation callbackHandler)
		{
			CheckConnection(false);

			string endpointAddress = string.Format(endpointAddressFormat, addresAndPort);

            this.callbackHandler = callbackHandler;
            InstanceContext context = new InstanceContext(callbackHandler);

            bool isConnected = false;
            // WaitOne(0) only polls the stop event. A failed attempt waits up to 500 ms, returning
            // early once stop is signalled, then aborts the failed client before the next pass
            // creates a new one.
            while (!stopConnecting.WaitOne(0) && !isConnected)
            {
				try
				{
					client = InstantiateClient (context, endpointAddress);
					((ICommunicationObject)client).Open (timeout);
					isConnected = true;
				}
				catch
				{
					stopConnecting.WaitOne (500);
					if (client != null) client.Abort ();
				}
            }
			if (!isConnected) 
			{
				client = null;
			}
            return isConnected;
		}

		protected void Disconnect()
		{
            // The field is cleared before closing, so IsConnected reads false even if Close
            // throws. A client not in Opened, such as a faulted one, is dropped without Close.
            // After Abort the state is no longer Opened, so the Close check below is skipped.
            Client currentClient = client;
            client = null;
			if (currentClient == null) return;
			// Mono's duplex client never finishes Close (it waits for a handle nothing sets): abort it there.
			if (currentClient.State == CommunicationState.Opened && Type.GetType("Mono.Runtime") != null) currentClient.Abort ();
			if (currentClient.State == CommunicationState.Opened) currentClient.Close ();
            callbackHandler = default(CallbackImplementation);
		}
          
        public string AddressAndPort
        {
            get
            {
                CheckConnection(true);
                return string.Format("{0}:{1}", client.Endpoint.Address.Uri.Host, client.Endpoint.Address.Uri.Port);
            }
        }

		protected abstract Client InstantiateClient(InstanceContext context, string endpointAddress);
	}
}
