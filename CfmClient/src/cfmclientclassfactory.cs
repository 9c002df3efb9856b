/*
 * Static factory that hides the concrete client classes behind their interfaces and passes the
 * same two timeout values to each. All five study-related methods return a new CfmStudyWrapper, so
 * one class serves the plain, archive-source, archive-destination, copy-source and
 * copy-destination roles. Every call creates a separate instance.
 */
using CfmClient.CfmServerReference;
using NLog;
using CfmClient;

namespace CfmClient
{
    public static class CfmClientClassFactory
    {
        public static ICfmLocationWrapper CreateLocationWrapper(int openTimeoutSec, int sendReceiveTimeoutSec)
        {
            return new CfmLocationWrapper(openTimeoutSec, sendReceiveTimeoutSec);
        }
        
        public static ICfmLocationConnector CreateLocationConnector(int openTimeoutSec, int sendReceiveTimeoutSec)
        {
            // Returns the state-machine controller, which reconnects by itself, unlike the plain
            // location wrapper above.
            return new CfmLocationConnectorController(openTimeoutSec, sendReceiveTimeoutSec);
        }

        public static ICfmStudyWrapper CreateStudyWrapper(int openTimeoutSec, int sendReceiveTimeoutSec)
        {
            return new CfmStudyWrapper(openTimeoutSec, sendReceiveTimeoutSec);
        }

        public static ICfmStudyArchiveSourceWrapper CreateStudyArchiveSourceWrapper(int openTimeoutSec, int sendReceiveTimeoutSec)
        {
            return new CfmStudyWrapper(openTimeoutSec, sendReceiveTimeoutSec);
        }

        public static ICfmStudyArchiveDestinationWrapper CreateStudyArchiveDestinationWrapper(int openTimeoutSec, int sendReceiveTimeoutSec)
        {
            return new CfmStudyWrapper(openTimeoutSec, sendReceiveTimeoutSec);
        }

        public static ICfmStudyCopySourceWrapper CreateStudyCopySourceWrapper(int openTimeoutSec, int sendReceiveTimeoutSec)
        {
            return new CfmStudyWrapper(openTimeoutSec, sendReceiveTimeoutSec);
        }

        public static ICfmStudyCopyDestinationWrapper CreateStudyCopyDestinationWrapper(int openTimeoutSec, int sendReceiveTimeoutSec)
        {
            return new CfmStudyWrapper(openTimeoutSec, sendReceiveTimeoutSec);
        }
    }
}
