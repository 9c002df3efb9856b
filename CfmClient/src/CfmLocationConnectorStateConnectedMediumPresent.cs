/*
 * Serves storage-location requests while the connector is connected and a medium is present, and
 * passes each call straight to the WCF location client. Every method wraps its remote call in the
 * same pattern. A typed fault whose detail is a known CfmShared exception is unwrapped and
 * rethrown as that detail. Any other exception first checks the client's communication state,
 * moves the controller to Disconnected if the channel is no longer Opened, and then rethrows. The
 * controller passes itself and its current client into each call, so this state object holds no
 * connection of its own.
 */
using System;
using System.Linq;
using System.ServiceModel;
using CfmShared.Data;
using CfmShared.Exceptions;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using CfmClient.CfmServerReference;

namespace CfmClient
{
    /// <summary>
    /// State object used when the connector is connected and a medium is present. The constructor
    /// tags it ConnectedMediumPresent for the base class.
    /// </summary>
    class CfmLocationConnectorStateConnectedMediumPresent :
        CfmLocationConnectorStateConnected
    {
        #region constructors & destructor
        public CfmLocationConnectorStateConnectedMediumPresent()
            : base(ECfmLocationConnectorStateTag.ConnectedMediumPresent)
        {
        }
        #endregion

        #region api methods
        internal override CfmStudyInfo[] GetStudies(CfmLocationConnectorController cfmLocationConnectorController, CfmLocationClient locationClient)
        {
            try
            {
                return locationClient.GetStudies();
            }
            catch
            {
                // A failure that leaves the channel Faulted or Closed means the connection is
                // gone, so the controller drops to Disconnected. A failure while the channel is
                // still Opened leaves the state unchanged. The bare throw keeps the original
                // exception and stack trace for the caller.
                if (locationClient.State != CommunicationState.Opened)
                {
                    cfmLocationConnectorController.ChangeState(ECfmLocationConnectorStateTag.Disconnected);
                }
                throw;
            }
        }

        internal override long GetFreeSpaceBytes(CfmLocationConnectorController cfmLocationConnectorController, CfmLocationClient locationClient)
        {
            try
            {
                return locationClient.GetFreeSpaceBytes();
            }
            catch
            {
                // Same disconnect check as GetStudies. The free-space value is returned only when
                // the call succeeds.
                if (locationClient.State != CommunicationState.Opened)
                {
                    cfmLocationConnectorController.ChangeState(ECfmLocationConnectorStateTag.Disconnected);
                }
                throw;
            }
        }

        internal override CfmStudyInfo GetStudyInfo(CfmLocationConnectorController cfmLocationConnectorController, CfmLocationClient locationClient, Guid studyGuid)
        {
            try
            {
                return locationClient.GetStudyInfoByGuid(studyGuid);
            }
            catch
            {
                // Same disconnect check as GetStudies.
                if (locationClient.State != CommunicationState.Opened)
                {
                    cfmLocationConnectorController.ChangeState(ECfmLocationConnectorStateTag.Disconnected);
                }
                throw;
            }
        }

        internal override void SendToTrash(CfmLocationConnectorController cfmLocationConnectorController, CfmLocationClient locationClient, Guid studyGuid)
        {
            try
            {
                locationClient.SendToTrash(studyGuid);
            }
            catch (FaultException<CfmExceptionReadonlyAccessError> ex)
            {
                // Rethrowing the fault detail gives callers the server's
                // CfmExceptionReadonlyAccessError itself rather than a FaultException wrapper.
                // Catch clauses are exclusive, so typed faults never reach the disconnect check in
                // the last clause.
                throw ex.Detail;
            }
            catch (FaultException<CfmExceptionReadonlyMedium> ex)
            {
                // A read-only medium is reported the same way, as its own exception type.
                throw ex.Detail;
            }
            catch
            {
                if (locationClient.State != CommunicationState.Opened)
                {
                    cfmLocationConnectorController.ChangeState(ECfmLocationConnectorStateTag.Disconnected);
                }
                throw;
            }
        }

        /// <summary>
        /// Mirrors SendToTrash: it unwraps the same two read-only faults and uses the same
        /// disconnect check for everything else.
        /// </summary>
        internal override void RestoreFromTrash(CfmLocationConnectorController cfmLocationConnectorController, CfmLocationClient locationClient, Guid studyGuid)
        {
            try
            {
                locationClient.RestoreFromTrash(studyGuid);
            }
            catch (FaultException<CfmExceptionReadonlyAccessError> ex)
            {
                throw ex.Detail;
            }
            catch (FaultException<CfmExceptionReadonlyMedium> ex)
            {
                throw ex.Detail;
            }
            catch
            {
                if (locationClient.State != CommunicationState.Opened)
                {
                    cfmLocationConnectorController.ChangeState(ECfmLocationConnectorStateTag.Disconnected);
                }
                throw;
            }
        }

        internal override void DeleteFromTrash(CfmLocationConnectorController cfmLocationConnectorController, CfmLocationClient locationClient, Guid studyGuid)
        {
            try
            {
                locationClient.DeleteFromTrash(studyGuid);
            }
            catch (FaultException<CfmExceptionCannotDeleteStudy> ex)
            {
                // Deleting adds a third typed fault, CannotDeleteStudy, on top of the two
                // read-only ones. The clauses catch distinct generic types, so their order does
                // not matter.
                throw ex.Detail;
            }
            catch (FaultException<CfmExceptionReadonlyAccessError> ex)
            {
                throw ex.Detail;
            }
            catch (FaultException<CfmExceptionReadonlyMedium> ex)
            {
                throw ex.Detail;
            }
            catch
            {
                if (locationClient.State != CommunicationState.Opened)
                {
                    cfmLocationConnectorController.ChangeState(ECfmLocationConnectorStateTag.Disconnected);
                }
                throw;
            }
        }

        internal override void RemoveFromArchiveQueue(CfmLocationConnectorController cfmLocationConnectorController, CfmLocationClient locationClient, Guid guid)
        {
            try
            {
                // The guid is forwarded unchanged; this method translates no typed faults.
                locationClient.RemoveFromArchiveQueue(guid);
            }
            catch
            {
                if (locationClient.State != CommunicationState.Opened)
                {
                    cfmLocationConnectorController.ChangeState(ECfmLocationConnectorStateTag.Disconnected);
                }
                throw;
            }
        }

        internal override void AddToArchiveQueue(CfmLocationConnectorController cfmLocationConnectorController, CfmLocationClient locationClient, Guid guid)
        {
            try
            {
                // Adding to the queue has no typed fault handling; every failure goes through the
                // disconnect check.
                locationClient.AddToArchiveQueue(guid);
            }
            catch
            {
                if (locationClient.State != CommunicationState.Opened)
                {
                    cfmLocationConnectorController.ChangeState(ECfmLocationConnectorStateTag.Disconnected);
                }
                throw;
            }
        }

        internal override CfmStudyInfo[] GetArchiveQueue(CfmLocationConnectorController cfmLocationConnectorController, CfmLocationClient locationClient)
        {
            try
            {
                // Returns the server's queue array as received.
                return locationClient.GetArchiveQueue();
            }
            catch
            {
                if (locationClient.State != CommunicationState.Opened)
                {
                    cfmLocationConnectorController.ChangeState(ECfmLocationConnectorStateTag.Disconnected);
                }
                throw;
            }
        }

        internal override String SaveSnapshot(CfmLocationConnectorController cfmLocationConnectorController, CfmLocationClient locationClient, Image snapshotImage, String description)
        {
            // Stays empty when no image is given, so a null image returns an empty string without
            // contacting the server and without any state change.
            String 
                result = String.Empty;

            if (snapshotImage != null)
            {
                result = String.Empty;

                BinaryFormatter
                    imageFormatter = new BinaryFormatter();

                Byte[] imageAsArray = null;

                using (MemoryStream imageStream = new MemoryStream())
                {
                    // The image is serialized with BinaryFormatter into a memory stream. ToArray
                    // copies the written bytes out before the stream is disposed, and those bytes
                    // are what the server receives.
                    imageFormatter.Serialize(imageStream, snapshotImage);

                    imageAsArray = imageStream.ToArray();
                }

                try
                {
                    result = locationClient.SaveSnapshot(imageAsArray, description);
                }
                catch (FaultException<CfmExceptionErrorWritingFile> ex)
                {
                    // A server-side write failure surfaces as CfmExceptionErrorWritingFile.
                    throw ex.Detail;
                }
                catch
                {
                    if (locationClient.State != CommunicationState.Opened)
                    {
                        cfmLocationConnectorController.ChangeState(ECfmLocationConnectorStateTag.Disconnected);
                    }
                    throw;
                }
            }

            return result;
        }

        internal override String SaveReportData(CfmLocationConnectorController cfmLocationConnectorController, CfmLocationClient locationClient, DateTime reportTimeStamp, Byte[] data, String description, Int32 startIndex, Int32 count, bool newFile, ECfmReportFileType fileType)
        {
            String
                result = String.Empty;

            try
            {
                // startIndex, count, newFile and fileType are forwarded unchanged; this method
                // does not check them.
                result = locationClient.SaveReportData(reportTimeStamp, data, description, startIndex, count, newFile, fileType);
            }
            catch (FaultException<CfmExceptionErrorWritingFile> ex)
            {
                throw ex.Detail;
            }
            catch
            {
                if (locationClient.State != CommunicationState.Opened)
                {
                    cfmLocationConnectorController.ChangeState(ECfmLocationConnectorStateTag.Disconnected);
                }
                throw;
            }

            // Reached only on success, so the value returned is always the server's string.
            return result;
        }

        #endregion
    }
}
