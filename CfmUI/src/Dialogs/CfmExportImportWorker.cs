/*
 * Holds the inputs and the outputs of an export or import of studies between two location
 * connectors. The parameters and results are plain holders whose values are set only by their
 * constructors.
 */
using System.Collections.Generic;
using CfmClient;
using CfmShared.Data;
using CfmUI.Properties;

namespace CfmUI.Dialogs
{
    internal class CfmExportImportParameters
    {
        /// <summary>
        /// Stores each argument as given, with no checks, so a null connector or study list stays
        /// null.
        /// </summary>
        public CfmExportImportParameters(ICfmLocationConnector source, ICfmLocationConnector destination, List<CfmStudyInfo> studies, int format, bool deidentify)
        {
            Source = source;
            Destination = destination;
            Studies = studies;
            Format = format;
            Deidentify = deidentify;
        }

        public ICfmLocationConnector Source { get; private set; }

        public ICfmLocationConnector Destination { get; private set; }

        public List<CfmStudyInfo> Studies { get; private set; }

        public int Format { get; private set; }

        public bool Deidentify { get; private set; }
    }

    /// <summary>
    /// Pairs a header text for the outcome with the list of studies it concerns. Both fields are
    /// readonly, though the list itself can still be changed.
    /// </summary>
    internal class CfmExportImportResults
    {
        public readonly string ResultHeader;
        public readonly List<CfmStudyInfo> Studies;
        
        public CfmExportImportResults(string resultHeader, List<CfmStudyInfo> studies)
        {
            ResultHeader = resultHeader;
            Studies = studies;
        }
    }
}
