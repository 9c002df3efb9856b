using CfmClient;
using CfmShared.Communication;
using CfmShared.Data;

namespace CfmArchiver
{
   /// <summary>
    /// Local data needed for CFM Archivist object
    /// </summary>
    public class CfmArchivistData
    {
        /// <summary>
        /// Distributor source URI
        /// </summary>
        internal readonly string SourceLocationAddressAndPort;

        /// <summary>
        /// Destination  URI
        /// </summary>
        internal readonly string DestinationLocationAddressAndPort;


        /// <summary>
        /// Constructs CFM Archivist data object
        /// </summary>
        /// <param name="sourceLocationUri"></param>
        /// <param name="archiveLocationUri"></param>
        /// <param name="locationOpentimeoutSec"></param>
        /// <param name="locationSendReceiveTimeoutSec"></param>
        internal CfmArchivistData(string sourceLocationUri, string archiveLocationUri, int locationOpentimeoutSec, int locationSendReceiveTimeoutSec)
        {
            // Both addresses are kept as given; they are handed to the study wrappers when each
            // archiving pass connects.
            SourceLocationAddressAndPort = sourceLocationUri;
            DestinationLocationAddressAndPort = archiveLocationUri;
            // Only the source wrapper exists from construction, so the source side is usable
            // before any destination is known.
            SourceLocation = CfmClientClassFactory.CreateLocationWrapper(locationOpentimeoutSec, locationSendReceiveTimeoutSec);
            // The destination wrapper starts unset; anything reading DestinationLocation must
            // allow for null until it is assigned.
            DestinationLocation = null;
        }


        /// <summary>
        /// CFM study info that is being processed
        /// </summary>
        internal CfmStudyInfo SourceStudyInfo
        { get; set; }


        /// <summary>
        /// wrapper object for source CFM location
        /// </summary>
        internal ICfmLocationWrapper SourceLocation
        { get; set; }

        /// <summary>
        /// wrapper object for destination CFM location
        /// </summary>
        internal ICfmLocationWrapper DestinationLocation
        { get; set; }


    }
}
