using System;

namespace CfmShared.SharedSettings
{
    /// <summary>
    /// What the UI may do with the studies of a location; tested bit by bit.
    /// </summary>
    [Flags]
    public enum ECfmLocationPolicy
    {
        ReadWrite = 1,
        ReadOnly = 2,
        Private = 4,
        /// <summary>Demographics may be edited.</summary>
        AllowDemographicOverride = ReadWrite | 8,
        /// <summary>Studies kept in the root folder of the location, editable.</summary>
        ROOT_FOLDER = ReadWrite | 16
    }
}
