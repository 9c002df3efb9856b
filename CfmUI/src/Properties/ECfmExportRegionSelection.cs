namespace CfmUI.Properties
{
    /// <summary>
    /// What the report file export covers: the window on screen or the marked export region.
    /// </summary>
    public enum ECfmExportRegionSelection
    {
        CurrentWindow,
        MarkedRegion,
    }
}
