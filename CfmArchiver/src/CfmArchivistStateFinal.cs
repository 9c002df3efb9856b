namespace CfmArchiver
{
    /// <summary>
    /// CFM Archivist class for state machine pattern
    /// </summary>
    public class CfmArchivistStateFinal : CfmArchivistState
    {
        /// <summary>
        /// Constructs FINAL state
        /// </summary>
        public CfmArchivistStateFinal()
            : base(ECfmArchivistStateTag.Final, 0, 0, 0, 0)
        {
        }
    }
}
