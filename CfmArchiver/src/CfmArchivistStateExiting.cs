namespace CfmArchiver
{
    /// <summary>
    /// CFM Archivist class for state machine pattern
    /// </summary>
    public class CfmArchivistStateExiting : CfmArchivistState
    {
        /// <summary>
        /// Constructs EXITING state
        /// </summary>
        public CfmArchivistStateExiting()
            : base(ECfmArchivistStateTag.Exiting, 0, 0, 0, 0)
        {
        }


        /// <summary>
        /// This method gets called when CFM Archivist object reaches this state in its pass 
        /// through state machine loop 
        /// </summary>
        /// <param name="cfmArchivist">CFM Archivist object reference</param>
        /// <returns>true if to continue passing through state machine loop, false - otherwise</returns>
        internal override bool DoWork(CfmArchivist cfmArchivist)
        {
            // Exiting is reached from several states with connections that may be half open, so
            // everything is closed here.
            CloseConnections(cfmArchivist);

            cfmArchivist.ChangeState(ECfmArchivistStateTag.Final);

            // Returning false ends the state machine loop; Final has no DoWork and would throw if
            // it were ever run.
            return false;
        }
    }
}
