/*
 * Finishes or abandons a connection attempt that the Disconnected state started in the background.
 * When the connect loop completes, the controller calls StartConnectionAsyncCallback with the
 * client it produced. That method initializes the client and returns the next state tag based on
 * the medium state the server reports, or Disconnected when there is no client or initialization
 * throws. Release signals the loop to stop, clears the controller's client reference and aborts
 * the old client.
 */
using System;
using System.ServiceModel;
using NLog;
using System.Threading;
using CfmClient.CfmServerReference;

namespace CfmClient
{
    class CfmLocationConnectorStateConnecting :
        CfmLocationConnectorState
    {
        public CfmLocationConnectorStateConnecting()
            : base(ECfmLocationConnectorStateTag.Connecting)
        {
        }

        internal override ECfmLocationConnectorStateTag
            StartConnectionAsyncCallback(CfmLocationConnectorController cfmLocationConnectorController, ref CfmLocationClient locationClient)
        {
            ECfmLocationConnectorStateTag
                result = ECfmLocationConnectorStateTag.Connecting;

            // A null client means the loop produced nothing usable, so no server call is
            // attempted.
            if (locationClient == null)
            {
                result = ECfmLocationConnectorStateTag.Disconnected;
            }
            else
            {
                try
                {
                    locationClient.Initialize();
                }
                catch (Exception ex)
                {
                    LogManager.GetCurrentClassLogger().ErrorException("Error was thrown during callback processing of StartConnection.", ex);

                    result = ECfmLocationConnectorStateTag.Disconnected;

                    // After logging the failure, it pauses 300 ms before returning Disconnected.
                    Thread.Sleep(300);
                }

                if (result == ECfmLocationConnectorStateTag.Connecting)
                {
                    // Only MediumAbsent maps to ConnectedMediumAbsent; any other medium state
                    // counts as present. Exceptions from GetMediumState are not caught here and
                    // propagate to the caller.
                    if (locationClient.GetMediumState() == CfmShared.Data.ECfmLocationMediumState.MediumAbsent)
                    {
                        result = ECfmLocationConnectorStateTag.ConnectedMediumAbsent;
                    }
                    else
                    {
                        result = ECfmLocationConnectorStateTag.ConnectedMediumPresent;
                    }
                }
            }

            return result;
        }

        internal override void Release(CfmLocationConnectorController cfmLocationConnectorController, ref CfmLocationClient locationClient)
        {
            // Setting the stop event first makes ConnectorThread in the Disconnected state leave
            // its retry loop at its next check, or wake early from its 3-second wait.
            cfmLocationConnectorController.StopConnectingEvent.Set();
            CfmLocationClient
                clientToBeAborted = locationClient;
            // The ref parameter is cleared before the abort, so the controller's own reference no
            // longer points at the client being torn down.
            locationClient = null;

            if (clientToBeAborted != null)
            {
                clientToBeAborted.Abort();
            }

            cfmLocationConnectorController.ChangeState(ECfmLocationConnectorStateTag.Disconnected);
        }

    }
}
