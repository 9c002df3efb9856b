namespace CfmShared.Data
{
    /// <summary>The kind of a scored or detected event.</summary>
    public enum ECfmScoringEventType
    {
        None,
        Artifact,
        ExportRegion,
        ManualNsz,
        ManualBpcNormalVoltage,
        ManualBpcDiscontinuous,
        ManualBpcBurstSuppression,
        ManualBpcLowVoltage,
        ManualBpcIsoelectric,
        DetectorNsz,
        DetectorBpcNormalVoltage,
        DetectorBpcDiscontinuous,
        DetectorBpcBurstSuppression,
        DetectorBpcLowVoltage,
        DetectorBpcIsoelectric,
        BPC1,
        BPC2,
        BPC3,
        BPC4,
        BPC5
    }

    /// <summary>Where a marker or event was made.</summary>
    public enum ECfmEventSource
    {
        Local,
        BesideMachine,
        Viewer
    }

    /// <summary>The unit of a sampled stream's values.</summary>
    public enum ECfmUnitsOfMeasure
    {
        Microvolt,
        Volt,
        Ohms,
        Celsius
    }
}
