/*
 * Defines the states of the location connector state machine. The base state throws
 * CfmInconsistentStateMethodCallException from every operation, so each concrete state overrides
 * only the calls that are valid in it, and any other call fails at once.
 * CfmLocationConnectorStateConnected holds what the connected states share. That covers releasing
 * the channel, switching among the three medium tags when the server reports a medium change, and
 * two queries that drop to Disconnected when the channel has failed. The medium-absent and
 * medium-loading states add nothing but their tags, so they behave exactly like that shared base.
 */
using System;
using CfmShared.StateMachine;
using CfmShared.Data;
using System.Threading;
using NLog;
using System.ServiceModel;
using System.ServiceModel.Channels;
using SC = System.ServiceModel.Channels;
using CfmClient.CfmServerReference;
using System.Drawing;
using CfmShared.Helpers;

namespace CfmClient
{
    /// <summary>
    /// Each method receives the controller, so a state can read its data and move it with
    /// ChangeState. Where the operation talks to the server, it also receives the current client.
    /// </summary>
    class CfmLocationConnectorState : CfmState<ECfmLocationConnectorStateTag>
    {
        public   CfmLocationConnectorState (ECfmLocationConnectorStateTag stateTag)
            : base (stateTag)
        {
        }

        internal virtual void StartConnecting(CfmLocationConnectorController cfmLocationConnectorController)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual ECfmLocationConnectorStateTag Disconnect(CfmLocationConnectorController cfmLocationConnectorController, ref CfmLocationClient locationClient)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void SetAddressAndPort(CfmLocationConnectorController cfmLocationConnectorController, string value)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        /// <summary>
        /// Called under the controller lock after the connect delegate finishes. The controller
        /// applies the returned tag only if it differs from the current one. The client is passed
        /// by ref so the state can keep it or clear it.
        /// </summary>
        internal virtual ECfmLocationConnectorStateTag StartConnectionAsyncCallback(CfmLocationConnectorController cfmLocationConnectorController, ref CfmLocationClient locationClient)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void OnMediumStateChanged(CfmLocationConnectorController cfmLocationConnectorController, ECfmLocationMediumState mediumState)
        {
            throw new CfmInconsistentStateMethodCallException();
        }
        /// <summary>
        /// Reached under the controller lock and takes the client by ref, since releasing must
        /// leave the controller without a channel.
        /// </summary>
        internal virtual void Release(CfmLocationConnectorController cfmLocationConnectorController, ref CfmLocationClient locationClient)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual CfmLocationInfo GetLocationInfo(CfmLocationConnectorController cfmLocationConnectorController, CfmLocationClient locationClient)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual CfmShared.Data.CfmStudyInfo[] GetStudies(CfmLocationConnectorController cfmLocationConnectorController, CfmLocationClient locationClient)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual ECfmLocationMediumState GetMediumState(CfmLocationConnectorController cfmLocationConnectorController, CfmLocationClient locationClient)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual long GetFreeSpaceBytes(CfmLocationConnectorController cfmLocationConnectorController, CfmLocationClient locationClient)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual CfmShared.Data.CfmStudyInfo GetStudyInfo(CfmLocationConnectorController cfmLocationConnectorController, CfmLocationClient locationClient, Guid studyGuid)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void SendToTrash(CfmLocationConnectorController cfmLocationConnectorController, CfmLocationClient locationClient, Guid studyGuid)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void RestoreFromTrash(CfmLocationConnectorController cfmLocationConnectorController, CfmLocationClient locationClient, Guid studyGuid)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void DeleteFromTrash(CfmLocationConnectorController cfmLocationConnectorController, CfmLocationClient locationClient, Guid studyGuid)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual CfmShared.Data.CfmStudyInfo CreateCopy(CfmLocationConnectorController cfmLocationConnectorController, CfmLocationClient locationClient, CfmShared.Data.CfmStudyInfo original, bool isAsIs, bool deidentify)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual CfmShared.Data.CfmStudyInfo CreateStudy(CfmLocationConnectorController cfmLocationConnectorController, CfmLocationClient locationClient)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual CfmShared.Data.CfmStudyInfo CreateArchive(CfmLocationConnectorController cfmLocationConnectorController, CfmLocationClient locationClient, CfmShared.Data.CfmStudyInfo original)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void RemoveFromArchiveQueue(CfmLocationConnectorController cfmLocationConnectorController, CfmLocationClient locationClient, Guid guid)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void AddToArchiveQueue(CfmLocationConnectorController cfmLocationConnectorController, CfmLocationClient locationClient, Guid guid)
        {
            throw new CfmInconsistentStateMethodCallException();
        }
        internal virtual CfmShared.Data.CfmStudyInfo[] GetIncompleteArchives(CfmLocationConnectorController cfmLocationConnectorController, CfmLocationClient locationClient)
        {
            throw new CfmInconsistentStateMethodCallException();
        }
        internal virtual CfmShared.Data.CfmStudyInfo[] GetArchiveQueue(CfmLocationConnectorController cfmLocationConnectorController, CfmLocationClient locationClient)
        {
            throw new CfmInconsistentStateMethodCallException();
        }
        internal virtual string SaveSnapshot(CfmLocationConnectorController cfmLocationConnectorController, CfmLocationClient locationClient, Image snapshotImage, string description)
        {
            throw new CfmInconsistentStateMethodCallException();
        }
        internal virtual string SaveReportData(CfmLocationConnectorController cfmLocationConnectorController, CfmLocationClient locationClient, DateTime reportTimeStamp, byte[] data, string description, int startIndex, int count, bool newFile ,ECfmReportFileType fileType  )
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        /// <summary>
        /// Signature of the connect routine run asynchronously. The controller's completion
        /// callback casts AsyncState to this type and calls EndInvoke, so the routine's out client
        /// ends up in the controller's field.
        /// </summary>
        public delegate void ConnectorDelegate(CfmLocationConnectorController cfmLocationConnectorController, ManualResetEvent stopEvent, out CfmLocationClient locationClient);
    }

    class CfmLocationConnectorStateConnected : CfmLocationConnectorState
    {
        public CfmLocationConnectorStateConnected(ECfmLocationConnectorStateTag stateTag) :
            base(stateTag)
        {}
        #region Overrides

        /// <summary>
        /// A Deinitialize failure is only logged, so closing and the move to Disconnected still
        /// happen. Close runs only for an Opened channel, and a faulted one is just dropped.
        /// Setting the ref to null clears the controller's field, so later calls see no client.
        /// ChangeState is called while the controller still holds its lock.
        /// </summary>
        internal override void Release(CfmLocationConnectorController cfmLocationConnectorController, ref CfmLocationClient locationClient)
        {
            try
            {
                locationClient.Deinitialize();
            }
            catch (Exception ex)
            {
                LogManager.GetCurrentClassLogger().Error ("Couldn't deinitialize location connector <<{0}>>", ex.Message);
            }
            // Mono's duplex client never finishes Close (it waits for a handle nothing sets): abort it there.
            if (locationClient.State == CommunicationState.Opened && Type.GetType("Mono.Runtime") != null) locationClient.Abort();
            // Abort leaves the channel Closed, so on Mono this branch is skipped.
            if (locationClient.State == CommunicationState.Opened)
            { 
                locationClient.Close(); 
            }
            locationClient = null;
            cfmLocationConnectorController.ChangeState(ECfmLocationConnectorStateTag.Disconnected);
        }

        internal override void OnMediumStateChanged(CfmLocationConnectorController cfmLocationConnectorController, ECfmLocationMediumState mediumState)
        {
            // Maps the reported medium to a connected state; for example, Loading gives
            // ConnectedMediumLoading. ChangeState runs even when the tag is unchanged, so a
            // repeated report raises ConnectorStateChanged again. An unlisted value changes
            // nothing. The controller calls this without its lock and before raising
            // MediumStateChanged.
            switch (mediumState)
            {
                case ECfmLocationMediumState.MediumAbsent:
                    cfmLocationConnectorController.ChangeState(ECfmLocationConnectorStateTag.ConnectedMediumAbsent);
                    break;
                case ECfmLocationMediumState.Loading:
                    cfmLocationConnectorController.ChangeState(ECfmLocationConnectorStateTag.ConnectedMediumLoading);
                    break;
                case ECfmLocationMediumState.Present:
                    cfmLocationConnectorController.ChangeState(ECfmLocationConnectorStateTag.ConnectedMediumPresent);
                    break;
                default:
                break;
            }
        }

        internal override CfmShared.Data.CfmLocationInfo GetLocationInfo(CfmLocationConnectorController cfmLocationConnectorController, CfmLocationClient locationClient)
        {
            // Every failure is rethrown to the caller. If the failure also left the channel
            // outside Opened, for example Faulted or Closed, the connector first moves to
            // Disconnected, so further calls are judged by that state.
            try
            {
                return locationClient.GetLocationInfo();
            }
            catch
            {
                if (locationClient.State != CommunicationState.Opened)
                {
                    locationClient = null;
                    cfmLocationConnectorController.ChangeState(ECfmLocationConnectorStateTag.Disconnected);
                }
                throw;
            }
        }
        
        /// <summary>
        /// Same recovery as GetLocationInfo: rethrow, and drop to Disconnected when the channel is
        /// no longer Opened.
        /// </summary>
        internal override ECfmLocationMediumState GetMediumState(CfmLocationConnectorController cfmLocationConnectorController, CfmLocationClient locationClient)
        {
            try
            {
                return locationClient.GetMediumState();
            }
            catch
            {
                if (locationClient.State != CommunicationState.Opened)
                {
                    locationClient = null;
                    cfmLocationConnectorController.ChangeState(ECfmLocationConnectorStateTag.Disconnected);
                }
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Adds only its tag, so every call behaves as in the connected base; a call that base does not
    /// override, such as GetStudies, throws.
    /// </summary>
    class CfmLocationConnectorStateConnectedMediumAbsent : CfmLocationConnectorStateConnected
    {
        public CfmLocationConnectorStateConnectedMediumAbsent()
            :base(ECfmLocationConnectorStateTag.ConnectedMediumAbsent)
        {}
    }

    /// <summary>
    /// As with the medium-absent state, only the tag differs.
    /// </summary>
    class CfmLocationConnectorStateConnectedMediumLoading : CfmLocationConnectorStateConnected
    {
        public CfmLocationConnectorStateConnectedMediumLoading()
            : base(ECfmLocationConnectorStateTag.ConnectedMediumLoading)
        { }
    }
}
