namespace CfmShared.Data
{
    /// <summary>
    /// The kind of a scored or detected event. ManualEvent_* are the names the alert list uses
    /// for the manual BPC kinds: one value each.
    /// </summary>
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
        DetectorNewbornSeizure,
        CfmNsz,
        DetectorBpcNormalVoltage,
        DetectorBpcDiscontinuous,
        DetectorBpcBurstSuppression,
        DetectorBpcLowVoltage,
        DetectorBpcIsoelectric,
        BPC1,
        BPC2,
        BPC3,
        BPC4,
        BPC5,
        DetectorIbi,

        ManualEvent_ContinuousNormalVoltage = ManualBpcNormalVoltage,
        ManualEvent_Discontinuous = ManualBpcDiscontinuous,
        ManualEvent_BurstSuppression = ManualBpcBurstSuppression,
        ManualEvent_ContinuousLowVoltage = ManualBpcLowVoltage,
        ManualEvent_Isoelectric = ManualBpcIsoelectric
    }

    /// <summary>Where a marker or event was made.</summary>
    public enum ECfmEventSource
    {
        Unknown,
        Local,
        BesideMachine,
        Viewer,
        BEDSIDE = BesideMachine,
        VIEWER = Viewer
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
