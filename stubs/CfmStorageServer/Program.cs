// Stand-in for the recording/storage server (it commands the amplifier and isn't rebuilt): a console
// program hosting the client's contracts ICfmLocation and ICfmStudy on 127.0.0.1 over the binding
// the client uses. Usage: CfmStorageServer.exe <port> <data folder> [--clock=<speed of its clock>] [--capacity=<bytes>]
// A line "stop" on its input makes the sampling headbox stop as if it had failed; a line
// "alert <category 0..3> <level 0..3> <text>" raises an alert in the recording study.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading;
using CfmClient.CfmServerReference;
using CfmShared.Data;

namespace CfmStorageServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            string[] options = args.Where(a => a.StartsWith("--")).ToArray();
            args = args.Except(options).ToArray();
            if (args.Length != 2 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: CfmStorageServer.exe <port> <data folder> [--clock=<speed>] [--capacity=<bytes>]");
                return 2;
            }
            using (CfmStorageServerHost host = new CfmStorageServerHost(port, args[1]))
            {
                foreach (string option in options.Where(o => o.StartsWith("--clock=")))
                    host.Storage.ClockSpeed = double.Parse(option.Substring("--clock=".Length));
                foreach (string option in options.Where(o => o.StartsWith("--capacity=")))
                    host.Storage.CapacityBytes = long.Parse(option.Substring("--capacity=".Length));
                Console.WriteLine("CfmStorageServer listening on 127.0.0.1:{0}, data in {1}", port, host.Storage.Root);
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    string[] words = line.Trim().Split(new[] { ' ' }, 4);
                    if (words[0] == "stop") host.Storage.StopSamplingUnexpectedly();
                    if (words[0] == "alert" && words.Length == 4)
                        host.Storage.RaiseAlert((ECfmAlertCategory)int.Parse(words[1]), (ECfmAlertLevel)int.Parse(words[2]), words[3]);
                }
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }

    /// <summary>
    /// The two endpoints of one location (port and data folder); a process or a test may open several.
    /// </summary>
    public class CfmStorageServerHost : IDisposable
    {
        readonly ServiceHost host;

        public CfmStorage Storage { get; private set; }

        public CfmStorageServerHost(int port, string dataFolder)
        {
            // Mono's net.tcp keeps a pool thread blocked for the listener and for each open session, and
            // grows the pool too slowly to accept the next session in time (in this program, or in a
            // process that hosts the location beside its clients, as the tests do).
            ThreadPool.SetMinThreads(64, 64);
            Storage = new CfmStorage(dataFolder);
            string address = string.Format("net.tcp://127.0.0.1:{0}/CfmStorageServer/", port);
            host = new CfmStorageServiceHost(Storage, typeof(CfmStorageService));
            // Both endpoints share one binding object, so that Mono serves them from one listener.
            NetTcpBinding binding = CreateBinding();
            AddEndpoint(typeof(ICfmLocation), binding, address + "ICfmLocation", int.MaxValue);
            AddEndpoint(typeof(ICfmStudy), binding, address + "ICfmStudy", 1048576);
            host.Description.Behaviors.Add(new CfmFaultReplies());
            host.Open();
            ForgetAcceptedChannels();
        }

        void AddEndpoint(Type contract, NetTcpBinding binding, string address, int maxItemsInObjectGraph)
        {
            ServiceEndpoint endpoint = host.AddServiceEndpoint(contract, binding, address);
            foreach (OperationDescription operation in endpoint.Contract.Operations)
            {
                DataContractSerializerOperationBehavior behavior = operation.Behaviors.Find<DataContractSerializerOperationBehavior>();
                if (behavior != null) behavior.MaxItemsInObjectGraph = maxItemsInObjectGraph;
            }
        }

        /// <summary>The client's binding (CfmConnectionBase.CreateBinding) with its quotas.</summary>
        static NetTcpBinding CreateBinding()
        {
            NetTcpBinding binding = new NetTcpBinding(SecurityMode.None, true);
            if (binding.ReliableSession != null) binding.ReliableSession.InactivityTimeout = TimeSpan.MaxValue;
            binding.ReceiveTimeout = TimeSpan.MaxValue;
            binding.MaxBufferPoolSize = 1024 * 1024 * 100;
            binding.MaxBufferSize = 10485760;
            binding.MaxReceivedMessageSize = 10485760;
            binding.ReaderQuotas.MaxArrayLength = 1024 * 1024;
            binding.ReaderQuotas.MaxBytesPerRead = 1024 * 1024;
            binding.ReaderQuotas.MaxNameTableCharCount = 1024 * 1024;
            return binding;
        }

        /// <summary>
        /// Mono's net.tcp listener compares each connection it takes with the channels it accepted before;
        /// one whose connection is closed but is still listed makes the comparison throw, and the connection
        /// taken is dropped: that client's Open never returned. The listener is given a list that keeps none.
        /// </summary>
        void ForgetAcceptedChannels()
        {
            const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            foreach (ChannelDispatcherBase dispatcher in host.ChannelDispatchers)
            {
                object listener = dispatcher.Listener;
                System.Reflection.FieldInfo channels = null;
                for (int wrapped = 0; wrapped < 4 && listener != null && (channels = listener.GetType().GetField("accepted_channels", flags)) == null; wrapped++)
                {
                    var inner = listener.GetType().GetField("inner_listener", flags) ?? listener.GetType().GetField("inner", flags);
                    listener = inner == null ? null : inner.GetValue(listener);
                }
                if (channels == null)
                    Console.Error.WriteLine("CfmStorageServer: no accepted_channels in the net.tcp listener; a client may wait forever");
                else
                    channels.SetValue(listener, Activator.CreateInstance(typeof(NoChannels<>).MakeGenericType(channels.FieldType.GetGenericArguments())));
            }
        }

        public void Dispose()
        {
            try { host.Close(TimeSpan.FromSeconds(2)); }
            catch { host.Abort(); }
        }
    }

    /// <summary>A channel list that keeps none (CfmStorageServerHost.ForgetAcceptedChannels).</summary>
    class NoChannels<T> : System.Collections.Generic.SynchronizedCollection<T>
    {
        protected override void InsertItem(int index, T item)
        {
        }
    }

    /// <summary>A service host that hands its location's storage to the per-session service instances.</summary>
    class CfmStorageServiceHost : ServiceHost
    {
        public CfmStorage Storage { get; private set; }

        public CfmStorageServiceHost(CfmStorage storage, Type service) : base(service)
        {
            Storage = storage;
        }

        public static CfmStorage Current
        {
            get { return ((CfmStorageServiceHost)OperationContext.Current.Host).Storage; }
        }
    }

    /// <summary>
    /// Sends a FaultException as the fault it is, under the reply action of its operation: Mono's duplex
    /// client takes only a message with a reply action for the reply it waits for; a fault under the
    /// [FaultContract] action goes to its callback loop, which can't read it, and the caller times out.
    /// </summary>
    class CfmFaultReplies : IErrorHandler, IServiceBehavior
    {
        public bool HandleError(Exception error)
        {
            return false;
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            FaultException faultException = error as FaultException;
            if (faultException == null) return;
            string action = OperationContext.Current.IncomingMessageHeaders.Action;
            DispatchOperation operation = OperationContext.Current.EndpointDispatcher.DispatchRuntime.Operations.First(o => o.Action == action);
            // Mono writes a FaultException made from a reason alone with an empty fault code, which it can't send.
            MessageFault messageFault = faultException.Code.Name.Length == 0
                ? MessageFault.CreateFault(FaultCode.CreateSenderFaultCode(null), faultException.Reason)
                : faultException.CreateMessageFault();
            fault = Message.CreateMessage(version, messageFault, operation.ReplyAction);
        }

        public void ApplyDispatchBehavior(ServiceDescription description, ServiceHostBase host)
        {
            foreach (ChannelDispatcher dispatcher in host.ChannelDispatchers) dispatcher.ErrorHandlers.Add(this);
        }

        public void AddBindingParameters(ServiceDescription description, ServiceHostBase host, Collection<ServiceEndpoint> endpoints, BindingParameterCollection parameters) { }

        public void Validate(ServiceDescription description, ServiceHostBase host) { }
    }
}
