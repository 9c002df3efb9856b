/*
 * Client-side connector to one location server, built as a state machine. Each public call takes
 * the lock on this object and forwards to the current state object, which decides whether the call
 * is legal and carries it out on the WCF location client. The same object receives the server's
 * callbacks; it passes them to the state and relays them as .NET events. Connecting runs
 * asynchronously and finishes in StartConnectionAsyncCallback, which stores the new client and
 * lets the state pick the next state. Every state change goes through ChangeState, which raises
 * ConnectorStateChanged.
 */
using System;
using System.ServiceModel;
using System.Threading;
using NLog;
using CfmShared.StateMachine;
using CfmShared.Data;
using CfmShared.Helpers;
using System.Drawing;

namespace CfmClient
{
    /// <summary>
    /// Callbacks are not marshalled to a synchronization context, so they run on WCF threads and
    /// handlers must not assume the UI thread. Reentrant lets a callback arrive while an outgoing
    /// call on this client is still waiting.
    /// </summary>
    [CallbackBehavior(UseSynchronizationContext = false, ConcurrencyMode = ConcurrencyMode.Reentrant)] 
    class CfmLocationConnectorController :
        CfmStateController<ECfmLocationConnectorStateTag, CfmLocationConnectorState, CfmLocationConnectorController.ConnectorData>,
        ICfmLocationConnector, ICfmLocationFunctionality, CfmServerReference.ICfmLocationCallback
    {
		internal ManualResetEvent StopConnectingEvent { get; private set; }
		public class ConnectorData
		{
			public ConnectorData()
            {
                // Starts as an empty string rather than null, so LocationAddressAndPort returns a
                // string before any address is set.
                AddressAndPort = string.Empty;
            }
			public string AddressAndPort { get; set; }
		}

        /// <summary>
        /// The open channel, or null when there is none. It is handed to the state on each call;
        /// only Release and the connect callback take it by ref, so that a state can replace or
        /// clear it.
        /// </summary>
        private CfmServerReference.CfmLocationClient locationClient = null;

        /// <summary>
        /// Each state object is created once here, and the machine starts in Disconnected. Only
        /// that state receives the open and send/receive timeouts, both in seconds.
        /// </summary>
        public CfmLocationConnectorController (int openTimeoutSec, int sendReceiveTimeoutSec) :
            base(new CfmLocationConnectorState[] 
            {
                new CfmLocationConnectorStateDisconnected(openTimeoutSec, sendReceiveTimeoutSec),
                new CfmLocationConnectorStateConnecting(),
                new CfmLocationConnectorStateConnectedMediumAbsent(),
                new CfmLocationConnectorStateConnectedMediumLoading(),
                new CfmLocationConnectorStateConnectedMediumPresent()              
            }, ECfmLocationConnectorStateTag.Disconnected, new ConnectorData())
        {
            StopConnectingEvent = new ManualResetEvent(false);
        }

        public override void ChangeState(ECfmLocationConnectorStateTag newState)
        {
            // The event reports CurrentStateTag as read after the base change. It is raised on
            // every call, including one that re-enters the same state.
            base.ChangeState(newState);
            CfmSingleParameterEventArgs<ECfmLocationConnectorStateTag>.Fire(ConnectorStateChanged, this, CurrentStateTag, "New connector state");
        }

        public event EventHandler<CfmSingleParameterEventArgs<ECfmLocationConnectorStateTag>> ConnectorStateChanged;

        public void StartConnecting()
        {
            lock (this)
            {
                CurrentState.StartConnecting(this);
            }
        }
        public void Release()
        {
            lock (this)
            {
                CurrentState.Release(this, ref locationClient);
            }
        }

        public string LocationAddressAndPort
        {
            get { return Data.AddressAndPort; }
            // The setter takes no lock and is handled by the current state; a state that does not
            // override SetAddressAndPort throws CfmInconsistentStateMethodCallException.
            set { CurrentState.SetAddressAndPort(this, value); }
        }

        public ECfmLocationConnectorStateTag StateTag
        {
            get { return CurrentStateTag; }
        }

        /// <summary>
        /// Completion callback for an asynchronous ConnectorDelegate call, so AsyncState must be
        /// that delegate. EndInvoke writes the new client into the field and rethrows anything the
        /// delegate threw. The state then returns the next tag. ChangeState runs after the lock is
        /// released and only when the tag differs, so ConnectorStateChanged listeners are not
        /// called while the lock is held.
        /// </summary>
        public void StartConnectionAsyncCallback(IAsyncResult ar)
        {
            CfmLocationConnectorState.ConnectorDelegate connectorDelegate = (CfmLocationConnectorState.ConnectorDelegate)ar.AsyncState;
            ECfmLocationConnectorStateTag newState;
            lock (this)
            {
                connectorDelegate.EndInvoke(out locationClient, ar);
                newState = CurrentState.StartConnectionAsyncCallback(this, ref locationClient);
            }
            if (CurrentStateTag != newState)
            {
                ChangeState(newState);
            }
            
        }

        public void OnMediumStateChanged(ECfmLocationMediumState mediumState)
        {
          // Runs without the lock. The state switches first, so MediumStateChanged subscribers
          // already see the matching connector state. The handler is copied to a local so that an
          // unsubscribe between the null check and the call cannot lead to a null invocation.
          CurrentState.OnMediumStateChanged(this, mediumState);
          EventHandler<CfmEventArgsLocationMediumState> @event = MediumStateChanged;
          if (@event != null) @event(this, new CfmEventArgsLocationMediumState(mediumState));
        }

        public void OnLocationInfoChanged(CfmLocationInfo locationInfo)
        {
            EventHandler<CfmEventArgsLocationInfo> @event = LocationInfoChanged;
            if (@event != null) @event(this, new CfmEventArgsLocationInfo(locationInfo));
        }

        public void OnStudiesListChanged(CfmShared.Data.CfmStudyInfo[] studiesList)
        {
            EventHandler<CfmEventArgsStudiesList> @event = StudiesListChanged;
            if (@event != null) @event(this, new CfmEventArgsStudiesList(studiesList));
        }
 
        public event EventHandler<CfmEventArgsLocationMediumState> MediumStateChanged;
        public event EventHandler<CfmEventArgsStudiesList> StudiesListChanged;
        public event EventHandler<CfmEventArgsLocationInfo> LocationInfoChanged;

        #region ICfmLocationFunctionality Members

        /// <summary>
        /// Every ICfmLocationFunctionality member below follows one pattern: take the lock, hand
        /// the current client to the current state and return its result. Which calls succeed
        /// depends on the state, because the base state throws
        /// CfmInconsistentStateMethodCallException for any call it does not override.
        /// </summary>
        public CfmLocationInfo GetLocationInfo()
        {
            CfmLocationInfo locationInfo;
            lock (this)
            {
                locationInfo = CurrentState.GetLocationInfo(this, locationClient);
            }
            return locationInfo;
        }

        public CfmShared.Data.CfmStudyInfo[] GetStudies()
        {
            CfmShared.Data.CfmStudyInfo[] studiesList;
            lock (this)
            {
                studiesList = CurrentState.GetStudies(this, locationClient);
            }
            return studiesList;
        }

        public ECfmLocationMediumState GetMediumState()
        {
            ECfmLocationMediumState mediumState;
            lock (this)
            {
                mediumState = CurrentState.GetMediumState(this, locationClient);
            }
            return mediumState;
        }

        public long GetFreeSpaceBytes()
        {
            long freeSpace;
            lock (this)
            {
                freeSpace = CurrentState.GetFreeSpaceBytes(this, locationClient);
            }
            return freeSpace;
        }

        public CfmShared.Data.CfmStudyInfo GetStudyInfo(Guid studyGuid)
        {
            CfmShared.Data.CfmStudyInfo studyInfo;
            lock (this)
            {
                studyInfo = CurrentState.GetStudyInfo(this, locationClient, studyGuid);
            }
            return studyInfo;
        }

        public void SendToTrash(Guid studyGuid)
        {
            lock (this)
            {
                CurrentState.SendToTrash(this, locationClient, studyGuid);
            }
        }

        public void RestoreFromTrash(Guid studyGuid)
        {
            lock (this)
            {
                CurrentState.RestoreFromTrash(this, locationClient, studyGuid);
            }
        }

        public void DeleteFromTrash(Guid studyGuid)
        {
            lock (this)
            {
                CurrentState.DeleteFromTrash(this, locationClient, studyGuid);
            }
        }

        public CfmShared.Data.CfmStudyInfo CreateCopy(CfmShared.Data.CfmStudyInfo original, bool isAsIs, bool deidentify)
        {
            CfmShared.Data.CfmStudyInfo copy;
            lock (this)
            {
                copy = CurrentState.CreateCopy(this, locationClient, original, isAsIs, deidentify);
            }
            return copy;
        }

        public CfmShared.Data.CfmStudyInfo CreateStudy()
        {
            CfmShared.Data.CfmStudyInfo newStudy;
            lock (this)
            {
                newStudy = CurrentState.CreateStudy(this, locationClient);
            }
            return newStudy;
        }

        public CfmShared.Data.CfmStudyInfo CreateArchive(CfmShared.Data.CfmStudyInfo original)
        {
            CfmShared.Data.CfmStudyInfo newStudy;
            lock (this)
            {
                newStudy = CurrentState.CreateArchive(this, locationClient, original);
            }
            return newStudy;
        }
        public void RemoveFromArchiveQueue(Guid guid)
        {
            lock (this)
            {
                CurrentState.RemoveFromArchiveQueue(this, locationClient, guid);
            }
        }
        public void AddToArchiveQueue(Guid guid)
        {
            lock (this)
            {
                CurrentState.AddToArchiveQueue(this, locationClient, guid);
            }
        }

        public CfmShared.Data.CfmStudyInfo[] GetIncompleteArchives()
        {
            CfmShared.Data.CfmStudyInfo[] incompleteStudies;
            lock (this)
            {
                incompleteStudies = CurrentState.GetIncompleteArchives(this, locationClient);
            }
            return incompleteStudies;
        }

        public CfmShared.Data.CfmStudyInfo[] GetArchiveQueue()
        {
            CfmShared.Data.CfmStudyInfo[] incompleteStudies;
            lock (this)
            {
                incompleteStudies = CurrentState.GetArchiveQueue(this, locationClient);
            }
            return incompleteStudies;
        }

        /// <summary>
        /// Returns whatever string the state returns; the empty initial value is either overwritten
        /// or the state throws.
        /// </summary>
        public string SaveSnapshot(Image snapshotImage, string description)
        {
            string fileName = String.Empty;
            lock (this)
            {
                fileName = CurrentState.SaveSnapshot(this, locationClient, snapshotImage, description);
            }
            return fileName;
        }


        public string SaveReportData(DateTime reportTimeStamp, byte[] data, string description, int startIndex, int count, bool newFile ,ECfmReportFileType fileType )
        {
            string fileName = String.Empty;
            lock (this)
            {
                fileName = CurrentState.SaveReportData (this, locationClient, reportTimeStamp, data, description, startIndex, count, newFile, fileType);
            }
            return fileName;
        }
        #endregion
    }
}
