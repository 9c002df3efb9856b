namespace CfmArchiver
{

    /// <summary>
    /// tags to identify archivist states
    /// </summary>
    public enum ECfmArchivistStateTag
    {
        /// <summary>
        /// The values follow the normal order of states: initializing, then source, task check,
        /// destination, archiving, and exit.
        /// </summary>
        Intitializing = 0,
        WaitingForSource,
        CheckingTasks,
        WaitingForDestination,
        ArchivingStudy,
        Exiting,
        Final
    }
}
