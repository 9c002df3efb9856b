/*
 * Read-only projection of the selected study for the UI, covering display settings, timeline
 * geometry, scoring state, alerts and the events that signal changes to them. Positions come in
 * two forms: integer pixels on the timeline and CfmTimelineSliceEnvelope values for slices. The
 * write side is ICfmUIDataModelControl, which declares setters and Fire methods that match these
 * members by name, such as SetEegTapeSpeed, SetScoringMode and FireEndOfPlayback, plus
 * OnServerConnection handlers for server events. Many events carry the new value in
 * CfmSingleParameterEventArgs or CfmTwoParametersEventArgs, so a handler gets the value without
 * reading a property back.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

using CfmClient;
using CfmShared;
using CfmShared.Data;
using CfmShared.Helpers;
using CfmShared.Streams;
using CfmUI.Forefront;
using CfmUI.Graphs;

using RENTAVIA.WinForms.ColorSlider;

namespace CfmUI.DataModel
{
    // only data needed by the UI for being a projection of content of study
    public interface ICfmUIDataModelAccess
    {
        bool IsSpaceWarningThresholdReached { get; }

        CfmStudyInfo SelectedStudyInfo { get; }

        ECfmAllowedEegSpeedMmSec EegTapeSpeed { get; }

        SmoothingMode EegSmoothingMode { get; }

        string CurrentLocationAddressAndPort { get; }

        CfmEegScaler EegScaler { get; }

        double DisplayDotPitchMmPixel { get; }

        int CurrentSliceId { get; }

        CfmTimeInterval CurrentSliceTimeFrame { get; }

        TimeSpan EegOffset { get; }

        /// <summary>
        /// Returns nothing; the range is written into the ColorSlider that is passed in.
        /// </summary>
        void GetScrollRange(ColorSlider scrollBar);

        /// <summary>
        /// The study connection is an argument here, so the caller chooses which ICfmStudyWrapper
        /// the accessor reads from, together with the channel id and the data window width.
        /// </summary>
        CfmEegStreamAccessor GetEegAccessor(ICfmStudyWrapper dataAccess, string cfmChannelId, int dataWindowWidth, bool forceRefresh);

        // DataModelState changed
        bool IsEmpty { get; }

        // the cfm mainframe thing - who owns the data!
        CfmMain MainFrameControl { get; }

        /// <summary>
        /// This is separate from Timeline.PixelWidth, which the sampling states use to find the
        /// last pixel as PixelWidth - 1.
        /// </summary>
        int   TimelinePixelWidth                { get; }            // number of pixels on the timeline 
                                                                    //(not in slices, since sometimes we can advance one pixel without a full slice available => ending up with a fraction of a slice in the timeline)

        int                     RightmostVisiblePixel           { get; } // rightmost visible pixel of Cfm
        /// <summary>
        /// Each visible edge and the caret are given twice, as an int pixel and as a slice
        /// envelope, so geometry code and data code can each use the form they need.
        /// </summary>
        CfmTimelineSliceEnvelope RightmostVisibleSliceEnvelope   { get; } // rightmost visible slice of Cfm

        int                     LeftmostVisiblePixel            { get; } // leftmost visible pixel of Cfm
        CfmTimelineSliceEnvelope LeftmostVisibleSliceEnvelope    { get; } // leftmost visible slice of Cfm

        int                     CaretPixelPosition              { get; } // caret
        CfmTimelineSliceEnvelope CaretSliceEnvelope              { get; } // current data frame timestamp

        /// <summary>
        /// When going live, the sampling states move the viewport and caret to Timeline.PixelWidth
        /// - 1, so a width of 800 puts the caret at pixel 799.
        /// </summary>
        CfmTimelineDataStorage  Timeline                        { get; }

        CfmUIAlertRegistry AlertRegistry                        { get; }

        /// <summary>
        /// This is a method, not a property; changes arrive through SelectedMarkerChanged, and the
        /// matching write is SetSelectedMarker on the control interface.
        /// </summary>
        CfmDiscreteStreamElementEnvelopeMarker GetSelectedMarker();

        ECfmScoringDisplay CompactScoringDisplay { get; }

        ECfmScoringMode ScoringMode { get; }

        /// <summary>
        /// The control interface sets this scoring state through SetScoringActiveCfmGraph,
        /// SetScoringActiveTrackIndex and SetScoringSelectedEvent; each value has its own change
        /// event below.
        /// </summary>
        CfmGraphCfm ScoringActiveCfmGraph { get; }

        int ScoringActiveTrackIndex { get; }

        string ScoringActiveStreamId { get; }

        CfmDiscreteStreamElementEnvelopeScoringEvent ScoringSelectedEvent { get; }

        /// <summary>
        /// The control interface declares a setter only for the end pixel, SetScoringMarkEndPixel,
        /// and none for the start pixel.
        /// </summary>
        int ScoringMarkStartPixel { get; }

        int ScoringMarkEndPixel { get; }

        event EventHandler<CfmEventArgsStudyInfo> SelectedStudyInfoChanged;

        /// <summary>
        /// The three element events carry a string-keyed dictionary instead of typed fields. They
        /// match by name the OnServerConnectionDiscreteStreamElement handlers of the control
        /// interface.
        /// </summary>
        event EventHandler<CfmSingleParameterEventArgs<Dictionary<string, object>>> DiscreteStreamElementCreated;
        event EventHandler<CfmSingleParameterEventArgs<Dictionary<string, object>>> DiscreteStreamElementChanged;
        event EventHandler<CfmSingleParameterEventArgs<Dictionary<string, object>>> DiscreteStreamElementDeleted;

        event EventHandler<CfmSingleParameterEventArgs<CfmUIAlertCategoryContainer>> AlertCategoryChanged;

        /// <summary>
        /// Matched by name by FireDataModelState on the control interface.
        /// </summary>
        event EventHandler<CfmUIDataModelStateChangedEventArgs> DataModelStateChanged;

        event EventHandler<CfmSingleParameterEventArgs<int>> ViewportPositionChanged;

        event EventHandler<CfmTwoParametersEventArgs<int, int>> CaretPositionChangded;

        // caller must get new eeg data stream, but first restart decompress with new offset
        event EventHandler<CfmTwoParametersEventArgs<TimeSpan, TimeSpan>> EegOffsetChanged;

        event EventHandler<CfmSingleParameterEventArgs<int>> ViewportScrollRequested;

        /// <summary>
        /// Matched by FireEndOfPlayback, which the control interface reserves for the playback
        /// control.
        /// </summary>
        event EventHandler EndOfPlayback;

        event EventHandler<CfmSingleParameterEventArgs<ECfmAllowedEegSpeedMmSec>> EegTapeSpeedChanged;
        event EventHandler<CfmSingleParameterEventArgs<SmoothingMode>> EegSmoothingModeChanged;

        /// <summary>
        /// These settings events match SetApplyNotchFilter and the FireSettings methods on the
        /// control interface. The int event carries the histogram contrast; the two plain events
        /// carry no value.
        /// </summary>
        event EventHandler<CfmSingleParameterEventArgs<bool>> EegApplyNotchFilterChanged;
        event EventHandler<CfmSingleParameterEventArgs<bool>> SettingsInsightChanged;
        event EventHandler<CfmSingleParameterEventArgs<bool>> SettingsBlindaEEGDisplayChanged;
        event EventHandler<CfmSingleParameterEventArgs<int>> SettingsHistogramContrastChanged;
        event EventHandler SettingsPatientIdentityChanged;
        event EventHandler SettingsDisplayChanged;

        event EventHandler<CfmSingleParameterEventArgs<CfmStreamLivePen>> LivePenPositionChanged;

        event EventHandler<CfmSingleParameterEventArgs<CfmStreamLiveImpedance>> LiveImpedanceChanged;

        event EventHandler<CfmSingleParameterEventArgs<double>> TrendingPenPositionChanged;

        /// <summary>
        /// The object argument has the same type as the origin parameter of SetSelectedMarker, so a
        /// handler can compare it with itself.
        /// </summary>
        event EventHandler<CfmTwoParametersEventArgs<object, CfmDiscreteStreamElementEnvelopeMarker>> SelectedMarkerChanged;

        /// <summary>
        /// Matched by OnServerConnectionStudyBuffersCommited on the control interface.
        /// </summary>
        event EventHandler CfmStreamBufferCommited;

        /// <summary>
        /// On the control interface, the count can be written through the
        /// NumberOfExternalConnections setter or through
        /// OnServerConnectionNumberOfExternalConnectionsChanged.
        /// </summary>
        event EventHandler<CfmEventArgsNumberOfExternalConnectionsChanged> NumberOfExternalConnectionsChanged;

        event EventHandler CompactScoringDisplayChanged;
        event EventHandler ScoringModeChanged;
        event EventHandler ScoringActiveCfmGraphChanged;
        event EventHandler ScoringActiveStreamChanged;
        event EventHandler ScoringSelectedEventChanged;
        event EventHandler ScoringMarkingRangeChanged;
        event EventHandler ScoringTracksCurrentGroupChanged;
        event EventHandler<CfmSingleParameterEventArgs<int>> ScoringTrackMappedStreamChanged;
        /// <summary>
        /// Changing, Updated and Deleted are signals separate from ScoringSelectedEventChanged, so
        /// a handler has to subscribe to each one it needs.
        /// </summary>
        event EventHandler ScoringSelectedEventChanging;
        event EventHandler ScoringSelectedEventUpdated;
        event EventHandler ScoringSelectedEventDeleted;

        // for streamCfm events
        event EventHandler CfmSliceAppended;

        /// <summary>
        /// The bool matches isStart of FirePlaybackStartedOrStopped on the control interface.
        /// </summary>
        event EventHandler<CfmSingleParameterEventArgs<bool>> PlaybackStartedOrStopped;

        /// <summary>
        /// Two separate end times: one for the last unique CFM slice and one for the whole study.
        /// </summary>
        DateTime GetLastUniqueCfmSliceTime();

        DateTime GetLastMomentOfStudy();
    }
}
