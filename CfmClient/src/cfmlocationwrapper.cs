/*
 * Direct client for one storage location, built on CfmConnectionBase, which keeps the WCF client
 * in base.client. Connect or TryToConnect opens the channel through the base class with a
 * CallbackHandler and then calls Initialize on the server. Disconnect calls Deinitialize while the
 * channel is still open, then runs the base disconnect. Server callbacks are relayed to the
 * wrapper's three events. Each API method calls CheckConnection and forwards to the client,
 * unwrapping a few typed faults. Unlike the connector states, it does not change any state when
 * the channel breaks.
 */
using System;
using System.ServiceModel;
using System.Threading;
using CfmClient.CfmServerReference;
using CfmShared.Data;
using CfmShared.Exceptions;
using NLog;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace CfmClient
{
    class CfmLocationWrapper :
        CfmConnectionBase<ICfmLocation, CfmLocationClient, ICfmLocationCallback, CfmLocationWrapper.CallbackHandler>,
        ICfmLocationWrapper
    {
        #region fields
        readonly int openTimeoutSec;
        readonly int sendReceiveTimeoutSec;
        #endregion
        
        #region constructors
        public CfmLocationWrapper(int openTimeoutSec, int sendReceiveTimeoutSec)
            : base("net.tcp://{0}/CfmStorageServer/ICfmLocation")
        {
            this.openTimeoutSec = openTimeoutSec;
            this.sendReceiveTimeoutSec = sendReceiveTimeoutSec;
        }
        #endregion

        #region api methods
        public void Connect(String addresAndPort)
        {
            Connect(addresAndPort, new CallbackHandler(this));
            // Initialize runs only after the base Connect has returned.
            base.client.Initialize();
        }

        public bool TryToConnect(string addressAndPort, ManualResetEvent stopConnecting, TimeSpan retryInterval)
        {
            bool didConnect = false;

            // When the base attempt returns false, Initialize is skipped and false is returned.
            if (TryToConnect(stopConnecting, retryInterval, addressAndPort, new CallbackHandler(this)))
            {
                base.client.Initialize();
                didConnect = true;
            }

            return didConnect;
        }
        #endregion

        #region override methods
        /// <summary>
        /// The base class calls this to build its client, which receives this wrapper's timeouts
        /// and the unlimited object-graph size on every operation.
        /// </summary>
        protected override CfmLocationClient InstantiateClient(InstanceContext context, string endpointAddress)
        {
            NetTcpBinding
                binding = CreateBinding(openTimeoutSec, sendReceiveTimeoutSec);

            CfmLocationClient
                client = new CfmLocationClient(context, binding, new EndpointAddress(endpointAddress));

            foreach (OperationDescription op in client.ChannelFactory.Endpoint.Contract.Operations)
            {
                DataContractSerializerOperationBehavior
                    dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>();

                if (dataContractBehavior != null)
                {
                    dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                }
            }

            return client;
        }

        /// <summary>
        /// Declared with new, so it hides rather than overrides the base Disconnect. A call made
        /// through a base-class reference skips Deinitialize.
        /// </summary>
        public new void Disconnect()
        {
            if (!IsConnected) return;
            // Deinitialize is sent only over an Opened channel; otherwise only the base teardown
            // runs.
            if (base.client.State == CommunicationState.Opened)
            {
                base.client.Deinitialize();
            }

            base.Disconnect();
        }
        #endregion

        #region callback handlers
        /// <summary>
        /// Callbacks run on WCF threads instead of a captured synchronization context. Reentrant
        /// mode lets them arrive while an outgoing call is pending, so event subscribers must
        /// marshal to their own thread if needed.
        /// </summary>
        [CallbackBehavior(UseSynchronizationContext = false, ConcurrencyMode = ConcurrencyMode.Reentrant)]
        public class CallbackHandler :
            ICfmLocationCallback
        {
            #region fields
            CfmLocationWrapper owner;
            #endregion

            #region constructors
            public CallbackHandler(CfmLocationWrapper owner)
            {
                this.owner = owner;
            }
            #endregion

            #region interface ICfmLocationCallback
            public void OnMediumStateChanged(ECfmLocationMediumState mediumState)
            {
                // Copying the event to a local before the null check means a handler removed
                // between the check and the call cannot cause a null invocation. The sender passed
                // to subscribers is this handler, not the wrapper.
                EventHandler<CfmEventArgsLocationMediumState>
                    mediumStateChanged = owner.MediumStateChanged;

                if (mediumStateChanged != null)
                {
                    mediumStateChanged(this, new CfmEventArgsLocationMediumState(mediumState));
                }
            }

            public void OnStudiesListChanged(CfmStudyInfo[] updatedList)
            {
                EventHandler<CfmEventArgsStudiesList>
                    studyClientsChanged = owner.StudiesListChanged;

                if (studyClientsChanged != null)
                {
                    // The server's updated array is handed to subscribers as received.
                    studyClientsChanged(this, new CfmEventArgsStudiesList(updatedList));
                }
            }

            public void OnLocationInfoChanged(CfmLocationInfo locationInfo)
            {
                EventHandler<CfmEventArgsLocationInfo>
                    locationInfoChanged = owner.LocationInfoChanged;

                if (locationInfoChanged != null)
                {
                    locationInfoChanged(this, new CfmEventArgsLocationInfo(locationInfo));
                }
            }
            #endregion
        }
        #endregion

        #region ICfmLocationFunctionality

        public event EventHandler<CfmEventArgsStudiesList> StudiesListChanged;
        public event EventHandler<CfmEventArgsLocationInfo> LocationInfoChanged;
        public event EventHandler<CfmEventArgsLocationMediumState> MediumStateChanged;

        public CfmLocationInfo GetLocationInfo()
        {
            CheckConnection(true);
            return base.client.GetLocationInfo();
        }

        public ECfmLocationMediumState GetMediumState()
        {
            CheckConnection(true);
            return base.client.GetMediumState();
        }

        public CfmStudyInfo[] GetStudies()
        {
            CheckConnection(true);
            return base.client.GetStudies();
        }

        public void SendToTrash(Guid studyGuid)
        {
            CheckConnection(true);
            base.client.SendToTrash(studyGuid);
        }

        public void RestoreFromTrash(Guid studyGuid)
        {
            CheckConnection(true);
            base.client.RestoreFromTrash(studyGuid);
        }

        public void DeleteFromTrash(Guid studyGuid)
        {
            CheckConnection(true);
            try
            {
                base.client.DeleteFromTrash(studyGuid);
            }
            catch (FaultException<CfmExceptionCannotDeleteStudy> ex)
            {
                // Only CannotDeleteStudy is unwrapped here; read-only faults reach the caller as
                // FaultException, unlike in the connector state.
                throw ex.Detail;
            }
        }

        public void RemoveFromArchiveQueue(Guid studyGuid)
        {
            CheckConnection(true);
            base.client.RemoveFromArchiveQueue(studyGuid);
        }

        public void AddToArchiveQueue(Guid studyGuid)
        {
            CheckConnection(true);
            base.client.AddToArchiveQueue(studyGuid);
        }

        public long GetFreeSpaceBytes()
        {
            CheckConnection(true);
            return base.client.GetFreeSpaceBytes();
        }

        public String SaveSnapshot(Image snapshotImage, String description)
        {
            String
                result = String.Empty;

            // A null image returns an empty string without checking the connection or calling the
            // server.
            if (snapshotImage != null)
            {
                CheckConnection(true);

                BinaryFormatter
                    imageFormatter = new BinaryFormatter();

                Byte[] imageAsArray = null;

                using (MemoryStream imageStream = new MemoryStream())
                {
                    // Serialized the same way as in the connector state, so the server receives
                    // the same byte format from both paths.
                    imageFormatter.Serialize(imageStream, snapshotImage);

                    imageAsArray = imageStream.ToArray();
                }

                try
                {
                    result = base.client.SaveSnapshot(imageAsArray, description);
                }
                catch (FaultException<CfmExceptionErrorWritingFile> ex)
                {
                    throw ex.Detail;
                }
            }

            return result;
        }

        public String SaveReportData(DateTime reportTimeStamp, Byte[] data, String description, Int32 startIndex, Int32 count, bool newFile, ECfmReportFileType fileType)
        {
            CheckConnection(true);

            String
                result = String.Empty;

            try
            {
                result = base.client.SaveReportData(reportTimeStamp, data, description, startIndex, count, newFile, fileType);
            }
            catch (FaultException<CfmExceptionErrorWritingFile> ex)
            {
                // A write failure reaches the caller as CfmExceptionErrorWritingFile.
                throw ex.Detail;
            }

            return result;
        }

        public CfmStudyInfo[] GetArchiveQueue()
        {
            CheckConnection(true);

            return base.client.GetArchiveQueue();
        }

        public CfmStudyInfo GetStudyInfo(Guid studyGuid)
        {
            CheckConnection(true);
            // Lookup is by the study's guid; the server's answer is returned as is.
            return base.client.GetStudyInfoByGuid(studyGuid);
        }
        #endregion
    }
}
