// Stand-in for the recording/storage server (it commands the amplifier and isn't rebuilt): a console
// program hosting the client's contracts ICfmLocation and ICfmStudy on 127.0.0.1 over the binding
// the client uses. Usage: CfmStorageServer.exe <port> <data folder>
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using CfmClient.CfmServerReference;

namespace CfmStorageServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length != 2 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: CfmStorageServer.exe <port> <data folder>");
                return 2;
            }
            using (CfmStorageServerHost host = new CfmStorageServerHost(port, args[1]))
            {
                Console.WriteLine("CfmStorageServer listening on 127.0.0.1:{0}, data in {1}", port, host.Storage.Root);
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
        readonly ServiceHost locationHost;
        readonly ServiceHost studyHost;

        public CfmStorage Storage { get; private set; }

        public CfmStorageServerHost(int port, string dataFolder)
        {
            Storage = new CfmStorage(dataFolder);
            string address = string.Format("net.tcp://127.0.0.1:{0}/CfmStorageServer/", port);
            locationHost = Open(typeof(CfmLocationService), typeof(ICfmLocation), address + "ICfmLocation", int.MaxValue);
            studyHost = Open(typeof(CfmStudyService), typeof(ICfmStudy), address + "ICfmStudy", 1048576);
        }

        ServiceHost Open(Type service, Type contract, string address, int maxItemsInObjectGraph)
        {
            ServiceHost host = new CfmStorageServiceHost(Storage, service);
            ServiceEndpoint endpoint = host.AddServiceEndpoint(contract, CreateBinding(), address);
            foreach (OperationDescription operation in endpoint.Contract.Operations)
            {
                DataContractSerializerOperationBehavior behavior = operation.Behaviors.Find<DataContractSerializerOperationBehavior>();
                if (behavior != null) behavior.MaxItemsInObjectGraph = maxItemsInObjectGraph;
            }
            host.Open();
            return host;
        }

        /// <summary>The client's binding (CfmConnectionBase.CreateBinding) with its quotas.</summary>
        static NetTcpBinding CreateBinding()
        {
            NetTcpBinding binding = new NetTcpBinding(SecurityMode.None, true);
            binding.ReliableSession.InactivityTimeout = TimeSpan.MaxValue;
            binding.ReceiveTimeout = TimeSpan.MaxValue;
            binding.MaxBufferPoolSize = 1024 * 1024 * 100;
            binding.MaxBufferSize = 10485760;
            binding.MaxReceivedMessageSize = 10485760;
            binding.ReaderQuotas.MaxArrayLength = 1024 * 1024;
            binding.ReaderQuotas.MaxBytesPerRead = 1024 * 1024;
            binding.ReaderQuotas.MaxNameTableCharCount = 1024 * 1024;
            return binding;
        }

        public void Dispose()
        {
            foreach (ServiceHost host in new[] { studyHost, locationHost })
            {
                try { host.Close(TimeSpan.FromSeconds(2)); }
                catch { host.Abort(); }
            }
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
}
