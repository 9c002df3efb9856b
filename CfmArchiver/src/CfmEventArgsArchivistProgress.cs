/*
 * Carries one CfmArchivistProgress value as event data; the setter is private, so handlers can
 * read the value but not replace it.
 */
using System;

namespace CfmArchiver
{
    /// <summary>
    /// Event data for CfmArchivist.ProgressChanged
    /// </summary>
    public class CfmEventArgsArchivistProgress : EventArgs
    {
        public CfmArchivistProgress Progress { get; private set; }

        public CfmEventArgsArchivistProgress(CfmArchivistProgress progress)
        {
            Progress = progress;
        }
    }
}
