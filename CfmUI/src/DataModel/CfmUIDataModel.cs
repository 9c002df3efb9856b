/*
 * Holds the UI-side state of one study view and announces each change through events. That state
 * is a slice timeline, an alert registry, an EEG cache, the viewport's right edge, a caret pixel,
 * an EEG offset, tape speed, filter flags and a scoring selection. Server-connection handlers and
 * AddFrame feed data in under a lock on this object, appending slices, impedance, IBI and discrete
 * stream elements before raising events for the graphs. Navigation moves RightmostVisiblePixel and
 * CaretPixelPosition together: MoveToPixel shifts the view and pulls the caret back into it, and
 * TryToSetCaret moves the caret only where the slice envelope accepts it. The EEG window starts at
 * the caret slice's start plus EegOffset, so dragging and playback carry overflow into
 * neighbouring slices and convert pixels to seconds using the dot pitch and tape speed. Initialize
 * must run before anything that touches the main frame or the EEG cache.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CfmClient;
using CfmShared;
using SharedSettings = CfmShared.SharedSettings;
using CfmShared.Data;
using CfmShared.Helpers;
using CfmShared.SharedSettings;
using CfmShared.Streams;
using CfmUI.Forefront;
using CfmUI.Graphs;
using CfmUI.Properties;
using NLog;
using RENTAVIA.WinForms.ColorSlider;

namespace CfmUI.DataModel
{
    public class CfmUIDataModel : ICfmUIDataModelControl, ICfmUIDataModelAccess
    {
        private static readonly Logger log = LogManager.GetCurrentClassLogger();
        
        #region locals
        
        // Constructed in this object's constructor only and unchanged afterwards
        private readonly double studyCfmStepMin;
        
        /// <summary>
        /// Millimetres per screen pixel, read once from the user settings. Together with the tape
        /// speed in mm/s it converts a pixel count into seconds of EEG and back, both in
        /// GetVisiblePeriodOfEeg and in DragEeg.
        /// </summary>
        private readonly double displayDotPitchMmPixel;

        /// <summary>
        /// Seconds that live EEG display is held back from the end of the cache. SetEegTapeSpeed
        /// with ToLiveEegLatency, PlayLiveEegStep and ResetOffsetsToLiveData all subtract it from
        /// EndOfCache.
        /// </summary>
        private readonly double liveEegLatencySec;
        /// <summary>
        /// Half-width of the tolerance band around the live latency target. PlayLiveEegStep clamps
        /// the window's right edge into the range of cache end minus latency, plus or minus this
        /// value.
        /// </summary>
        private readonly double liveEegLatencyMaxDeviationSec;
        
        // Volatile: Changed when study changes
        private TimeSpan eegOffset = new TimeSpan();

        // Volatile: Can be fluently changed while running
        private ECfmAllowedEegSpeedMmSec eegTapeSpeedMmSec;
        private SmoothingMode eegSmoothingMode;
        /// <summary>
        /// The lowpass cutoff, notch flag and line frequency are passed into the EEG cache on every
        /// GetEegAccessor call. Their source is chosen once in the constructor, and only the notch
        /// flag can change later.
        /// </summary>
        private double lowpassFrequencyEEG;
        private bool applyNotchFilter;
        private int lineFrequency;
        /// <summary>
        /// Read only from this application's settings and forwarded to the cache next to the filter
        /// values. No method here changes it after construction.
        /// </summary>
        private bool disableLowpassFilterInLiveCache;

        // Volatile: Changed when study changes
        private CfmStudyInfo selectedStudyInfo;
        
        // Volatile: Changed when study changes and also from gui
        private double playbackCompensation;

        // Volatile: Only used from within the CFM control
        private int currentCfmGraphControlWidth;

        // Volatile: Changed when study changes and also when sync interval is changed
        private CfmEegDynamicCache eegCache;
        #endregion locals
        
        #region construction

        /// <summary>
        /// Reads every configuration value into fields once, then builds the scaler, the timeline
        /// storage and the alert registry. The main frame and the EEG cache are not set here.
        /// Initialize supplies them, so any call that uses either one depends on Initialize having
        /// run first.
        /// </summary>
        public CfmUIDataModel()
        {
            // Fetch config settings into memory
            CurrentLocationAddressAndPort = CfmUIConfigurationShortcut.GetDefaultLocationUriString();

            // The minute step that MoveOneCfmStep snaps to. A value of zero disables the modulo
            // test, so only slices starting on the full hour match.
            studyCfmStepMin = Settings.Default.StudyCfmStepMin;

            // When the global switch lets users control filtering, all three filter values come
            // from the shared user settings; otherwise they come from this application's defaults.
            // SetApplyNotchFilter checks the same switch before it accepts a change.
            if (SharedSettings.CommonGlobalSettings.EnableUserControlOfFiltering==true)
            {
                lowpassFrequencyEEG = SharedSettings.CommonUserSettings.LowpassFrequencyEEG;
                applyNotchFilter = SharedSettings.CommonUserSettings.ApplyNotchFilter;
                lineFrequency = SharedSettings.CommonUserSettings.LineFrequency;
            } else {
                lowpassFrequencyEEG = Settings.Default.LowpassFrequencyEEG;
                applyNotchFilter = Settings.Default.ApplyNotchFilter;
                lineFrequency = Settings.Default.LineFrequency;
            }
            eegTapeSpeedMmSec = Settings.Default.DefaultEegSpeedMmSec;
            eegSmoothingMode = Settings.Default.EegGraphSmoothingMode;

            liveEegLatencySec = Settings.Default.LiveEegLatencySec;
            liveEegLatencyMaxDeviationSec = Settings.Default.LiveEegLatencyMaxDeviationSec;

            disableLowpassFilterInLiveCache = Settings.Default.DisableLowpassFilterInLiveCache;

            displayDotPitchMmPixel =
                SharedSettings.CommonUserSettings.DisplayDotPitchMmPixel;
            // The scaler gets the scaling mode, the pixel pitch and the default scale. It is
            // created once here and only ever read afterwards.
            EegScaler = new CfmEegScaler(
                SharedSettings.CommonUserSettings.EegScalingMode,
                displayDotPitchMmPixel,
                Settings.Default.DefaultEegScale);
            
            Timeline = new CfmTimelineDataStorage(this);
            AlertRegistry = new CfmUIAlertRegistry();

            // Not a valid position to begin with
            CaretPixelPosition = -1;
        }

        #endregion construction

        #region properties

        public CfmStudyInfo SelectedStudyInfo
        {
            get { return selectedStudyInfo; }
            // The setter does not assign the field directly. It goes through the server-connection
            // handler, so the value is stored under the lock and SelectedStudyInfoChanged fires,
            // including for the null that Clear passes.
            set { OnServerConnectionSelectedStudyInfoChanged(new CfmEventArgsStudyInfo(value)); }
        }

        public ECfmAllowedEegSpeedMmSec EegTapeSpeed
        {
            get { return eegTapeSpeedMmSec; }
        }

        public SmoothingMode EegSmoothingMode
        {
            get { return eegSmoothingMode; }
        }

        public string CurrentLocationAddressAndPort { get; set; }

        /// <summary>
        /// Runs the same test as TryToSetCaret without moving anything. A position at or past the
        /// pixel map's count returns false, and so does an empty timeline. Otherwise the envelope
        /// under that pixel decides. Exceptions from the lookup are logged and answered with false.
        /// </summary>
        private bool CanSetCaret(int absolutePixelPosition)
        {
            var canSetCaret = false;
            if (absolutePixelPosition >= Timeline.ByPixel.Count)
            {
                return false;
            }

            try
            {
                if (!IsEmpty)
                {
                    var currentEnvelope = Timeline.ByPixel[absolutePixelPosition];
                    canSetCaret =
                        currentEnvelope.CanSetCaret(absolutePixelPosition);
                }
            }
            catch (Exception ex)
            {
                log.ErrorException("EXCEPTION:\r\n", ex);
            }

            return canSetCaret;
        }

        /// <summary>
        /// Applies a positive offset that DragEeg has already added to the current one. It first
        /// shortens the drag so the window's right edge does not pass the end of the last slice. If
        /// the offset then exceeds the caret slice's period, the excess is carried into the next
        /// slice by moving the caret there.
        /// </summary>
        private void DragEegForward(TimeSpan newOffset)
        {
            // Calculate the new target reference time
            var timeSpanVisibleEeg = GetVisiblePeriodOfEeg();
            // Target is the moment at the right edge of the EEG window: caret slice start plus the
            // proposed offset plus the visible span. Example: a slice starting at 10:00:00, an
            // offset of 5 s and a span of 8 s give a target of 10:00:13.
            var target = CaretSliceEnvelope.Data.TimeFrame.Start.Add(newOffset + timeSpanVisibleEeg);

            // See if we can go further to the end of the study
            var endOfStudy = Timeline.LastSlice.Data.TimeFrame.End;
            // The drag is clamped only while the current offset, without the span, still points
            // before endOfStudy. The drag is then reduced by exactly the overshoot, so the
            // window's right edge lands on endOfStudy. Example: a target 3 s past the end removes
            // 3 s from newOffset.
            if (target > endOfStudy)
            {
                // If we cannot move on beyond the current position...
                var actualTarget = CaretSliceEnvelope.Data.TimeFrame.Start.Add(eegOffset);
                if (actualTarget < endOfStudy)
                {
                    // Limit the drag to the end of the study
                    newOffset -= (target - endOfStudy);
                    FireEndOfPlayback(); // Force the Form to change Stop button to Play
                }
            }

            // if we have passed the end of the current period, we need to fast forward a period or two 
            // or more!!!
            if (newOffset > CaretSliceEnvelope.Data.TimeFrame.Period)
            {
                // Subtracting one period leaves the position within the next slice. Example: 70 s
                // on a 60 s slice becomes 10 s. Only one period is removed per call.
                newOffset = newOffset.Subtract(CaretSliceEnvelope.Data.TimeFrame.Period);

                // Must be triggered also for advancing of caret since the offset is stored
                // in the EegOffset property

                var wasX1 = CaretSliceEnvelope.CorrespondingCaretPosition;
                // The carry happens only if a next slice exists and its caret pixel is accepted;
                // otherwise neither offset nor caret changes. The field is written before
                // TryToSetCaret so caret listeners already see the remainder. On this path only
                // CaretPositionChangded fires, not EegOffsetChanged.
                if (CaretSliceEnvelope.IndexInStudy + 1 < Timeline.ByIndex.Count &&
                    CanSetCaret(Timeline.ByIndex[CaretSliceEnvelope.IndexInStudy + 1].CorrespondingCaretPosition))
                {
                    eegOffset = newOffset;
                    TryToSetCaret(Timeline.ByIndex[CaretSliceEnvelope.IndexInStudy + 1].CorrespondingCaretPosition);
                    // If the new caret lies beyond the view's right edge, the view shifts right by
                    // the caret's pixel jump (new caret pixel minus wasX1), which keeps the caret
                    // in view.
                    if(CaretSliceEnvelope.CorrespondingCaretPosition > RightmostVisiblePixel)
                    {
                        var diff = CaretSliceEnvelope.CorrespondingCaretPosition - wasX1;
                        MoveToPixel(RightmostVisiblePixel + diff);
                    }
                }
            }
            else
            {
                // ...or we may remain on the current slice
                EegOffset = newOffset;
            }
        }

        private TimeSpan GetVisiblePeriodOfEeg()
        {
            var passedSeconds =
                (MainFrameControl.GetEegGraphControl().Width * DisplayDotPitchMmPixel) / (int) EegTapeSpeed;
            return TimeSpan.FromSeconds(passedSeconds);
        }

        /// <summary>
        /// Handles a negative combined offset, meaning the window start has moved before the caret
        /// slice's start. On the first slice, the offset is pinned to zero and end-of-playback is
        /// raised. Otherwise the caret moves one slice back and the offset is re-expressed relative
        /// to that slice.
        /// </summary>
        private void DragEegBackward(TimeSpan newOffset)
        {
            // Captured before the caret moves, so the pixel jump below can be measured.
            var wasX1 = CaretSliceEnvelope.CorrespondingCaretPosition;

            if (CaretSliceEnvelope.IndexInStudy == 0)
            {
                EegOffset = new TimeSpan();
                FireEndOfPlayback(); // Force the Form to change Stop button to Play
                return;
            }

            // If the previous slice refuses the caret, the else branch stores the negative offset
            // as it is and raises EegOffsetChanged.
            if (
                CanSetCaret(
                    Timeline.ByIndex[CaretSliceEnvelope.IndexInStudy - 1].CorrespondingCaretPosition))
            {
                // Must be triggered also for retraction of caret since the offset is stored
                // in the EegOffset property
                eegOffset = CaretSliceEnvelope.Data.TimeFrame.Period.Add(newOffset);
                    // Update the EEG offset without PropertyChanged notification
                TryToSetCaret(Timeline.ByIndex[CaretSliceEnvelope.IndexInStudy - 1].CorrespondingCaretPosition);

                if (CaretSliceEnvelope.CorrespondingCaretPosition < LeftmostVisiblePixel)
                {
                    var diff = CaretSliceEnvelope.CorrespondingCaretPosition - wasX1;
                    MoveToPixel(RightmostVisiblePixel + diff);
                }
            }
            else
            {
                EegOffset = newOffset;
            }
        }

        /// <summary>
        /// Keeps the caret inside the view after the right edge moves. oldX is the previous right
        /// edge. If the view moved right or stayed, a caret outside it snaps to the left edge;
        /// otherwise it snaps to the right edge. Example: width 500, right edge moved from 999 to
        /// 1200, caret at 600: the caret tries pixel 701. The envelope there may refuse, and the
        /// caret then stays where it was.
        /// </summary>
        private void SynchronizeCaret(int oldX)
        {
            if (CaretPixelPosition < LeftmostVisiblePixel || CaretPixelPosition > RightmostVisiblePixel)
            {
                if (RightmostVisiblePixel >= oldX)
                {
                    TryToSetCaret(LeftmostVisiblePixel);
                }
                else
                {
                    TryToSetCaret(RightmostVisiblePixel);
                }
            }
        }

        /// <summary>
        /// Tracks the storage-quota alert level. SetAlertRegistry and
        /// OnServerConnectionAlertChanged set it to true exactly when that level is Medium, and
        /// Clear resets it to false.
        /// </summary>
        public bool IsSpaceWarningThresholdReached { get; private set; }

        public CfmEegScaler EegScaler { get; private set; }

        /// <summary>
        /// Returns −1 when the timeline is empty or the caret's envelope carries no data.
        /// MoveOneCfmStep and MoveOneCfmSlice rely on that −1 to start their scans.
        /// </summary>
        public int CurrentSliceId
        {
            get
            {
                var sliceId = -1;
                if (CaretSliceEnvelope != null && CaretSliceEnvelope.Data != null)
                {
                    sliceId = CaretSliceEnvelope.IndexInStudy;
                }

                return sliceId;
            }
        }

        public CfmTimeInterval CurrentSliceTimeFrame
        {
            get
            {
                CfmTimeInterval timeFrame = null;
                if (CaretSliceEnvelope != null && CaretSliceEnvelope.Data != null)
                {
                    timeFrame = CaretSliceEnvelope.Data.TimeFrame;
                }

                return timeFrame;
            }
        }

        /// <summary>
        /// Time from the caret slice's start to the left edge of the EEG window. The private setter
        /// raises EegOffsetChanged with the new value first and the old value second, even when
        /// they are equal. Several methods write the field directly instead, so they can move the
        /// caret first and notify at most once.
        /// </summary>
        public TimeSpan EegOffset
        {
            get { return eegOffset; }
            private set
            {
                var oldOffset = eegOffset;

                // Update the EEG offset without PropertyChanged notification
                eegOffset = value;

                CfmTwoParametersEventArgs<TimeSpan, TimeSpan>.Fire(EegOffsetChanged, this,
                                                                   eegOffset, "New eeg offset",
                                                                   oldOffset, "OldOffset");
            }
        }

        /// <summary>
        /// Sets up the slider from the CFM control width and the timeline width. When the whole
        /// timeline fits, the slider is disabled with a range of 0..1. Otherwise the range runs
        /// from one control width to the pixel width minus 2, the steps are 1/20 and 1/10 of the
        /// width, and the thumb starts at the maximum. Example: width 800 on 5000 px gives
        /// 800..4998 with steps 40 and 80. Exceptions are logged and swallowed.
        /// </summary>
        public void GetScrollRange(ColorSlider scrollBar)
        {
            var width = MainFrameControl.GetCfmGraphControl().Width;
            try
            {
                if (Timeline.PixelWidth < width)
                {
                    scrollBar.Minimum = 0;
                    scrollBar.Maximum = 1;
                    scrollBar.Enabled = false;
                }
                else
                {
                    scrollBar.Enabled = true;

                    scrollBar.SmallChange = width/20;
                    scrollBar.LargeChange = width/10;

                    scrollBar.Maximum = Timeline.PixelWidth - 2;
                    scrollBar.Minimum = width;
                    scrollBar.MouseWheelBarPartitions = scrollBar.Maximum;
                    scrollBar.Value = scrollBar.Maximum;
                }
            }
            catch (Exception ex)
            {
                log.ErrorException("EXCEPTION:\r\n", ex);
            }
        }

        /// <summary>
        /// Gives the cache everything it needs to find and filter the window: the timeline, the
        /// caret slice plus EegOffset as the start, the pixel pitch, the filter settings, the tape
        /// speed as mm/s and the requested width in pixels. The cache exists only after Initialize.
        /// </summary>
        public CfmEegStreamAccessor GetEegAccessor(ICfmStudyWrapper dataAccess, string cfmChannelId, int dataWindowWidth,
            bool forceRefresh)
        {
            return eegCache.GetEegAccessor(dataAccess, Timeline, CaretSliceEnvelope, EegOffset, cfmChannelId,
                displayDotPitchMmPixel, lowpassFrequencyEEG, 
                disableLowpassFilterInLiveCache, applyNotchFilter, lineFrequency, (int) EegTapeSpeed,
                dataWindowWidth, forceRefresh);
        }

        /// <summary>
        /// Emptiness is judged by the index list alone. CaretSliceEnvelope and the visible-edge
        /// envelopes check it, so they return null instead of indexing an empty pixel map.
        /// </summary>
        public bool IsEmpty
        {
            get { return Timeline.ByIndex.Count == 0; }
        }

        /// <summary>
        /// Set only by Initialize. Widths, the playback timer and the EEG control all come from it.
        /// </summary>
        public CfmMain MainFrameControl { get; private set; }

        #endregion properties

        #region events

        public event EventHandler<CfmEventArgsStudyInfo> SelectedStudyInfoChanged;
        public event EventHandler<CfmSingleParameterEventArgs<Dictionary<string, object>>>
            DiscreteStreamElementCreated;

        public event EventHandler<CfmSingleParameterEventArgs<Dictionary<string, object>>>
            DiscreteStreamElementChanged;

        public event EventHandler<CfmSingleParameterEventArgs<Dictionary<string, object>>>
            DiscreteStreamElementDeleted;

        public event EventHandler<CfmSingleParameterEventArgs<CfmUIAlertCategoryContainer>> AlertCategoryChanged;

        public event EventHandler<CfmUIDataModelStateChangedEventArgs> DataModelStateChanged;
        /// <summary>
        /// Raised by MoveToPixel with the new right-edge pixel.
        /// </summary>
        public event EventHandler<CfmSingleParameterEventArgs<int>> ViewportPositionChanged;
        /// <summary>
        /// Carries the old caret pixel, then the new one. It is raised only by TryToSetCaret, after
        /// the envelope has accepted the position.
        /// </summary>
        public event EventHandler<CfmTwoParametersEventArgs<int, int>> CaretPositionChangded;
        public event EventHandler<CfmTwoParametersEventArgs<TimeSpan, TimeSpan>> EegOffsetChanged;
        /// <summary>
        /// Raised by PlayCfmStep with the old right edge minus the new one, so forward playback
        /// sends a negative value.
        /// </summary>
        public event EventHandler<CfmSingleParameterEventArgs<int>> ViewportScrollRequested;
        
        public event EventHandler EndOfPlayback;
        public event EventHandler<CfmSingleParameterEventArgs<ECfmAllowedEegSpeedMmSec>> EegTapeSpeedChanged;
        public event EventHandler<CfmSingleParameterEventArgs<SmoothingMode>> EegSmoothingModeChanged;
        public event EventHandler<CfmSingleParameterEventArgs<bool>> EegApplyNotchFilterChanged;
        public event EventHandler<CfmSingleParameterEventArgs<CfmStreamLivePen>> LivePenPositionChanged;
        public event EventHandler<CfmSingleParameterEventArgs<CfmStreamLiveImpedance>> LiveImpedanceChanged;
        public event EventHandler<CfmSingleParameterEventArgs<double>> TrendingPenPositionChanged;

        public event EventHandler<CfmSingleParameterEventArgs<bool>> SettingsInsightChanged;
        public event EventHandler<CfmSingleParameterEventArgs<bool>> SettingsBlindaEEGDisplayChanged;
        public event EventHandler<CfmSingleParameterEventArgs<int>> SettingsHistogramContrastChanged;

        public event EventHandler SettingsPatientIdentityChanged;
        public event EventHandler SettingsDisplayChanged;

        public event EventHandler CfmStreamBufferCommited;
        public event EventHandler<CfmEventArgsNumberOfExternalConnectionsChanged> NumberOfExternalConnectionsChanged;

        public event EventHandler<CfmTwoParametersEventArgs<object, CfmDiscreteStreamElementEnvelopeMarker>>
            SelectedMarkerChanged;

        public event EventHandler CfmSliceAppended;
        public event EventHandler<CfmSingleParameterEventArgs<bool>> PlaybackStartedOrStopped;
        #endregion events

        #region private helpers

        /// <summary>
        /// Changed only through SetSelectedMarker, which passes the caller's origin along with
        /// SelectedMarkerChanged.
        /// </summary>
        private CfmDiscreteStreamElementEnvelopeMarker selectedMarker;

        public CfmDiscreteStreamElementEnvelopeMarker GetSelectedMarker()
        {
            return this.selectedMarker;
        }

        private void FireSelectedDiscreteStreamElementChanged(object origin, CfmDiscreteStreamElementEnvelopeMarker marker)
        {
            if (SelectedMarkerChanged != null)
            {
                SelectedMarkerChanged(this,
                                      new
                                          CfmTwoParametersEventArgs
                                          <object, CfmDiscreteStreamElementEnvelopeMarker>(origin, "origin", marker,
                                                                                           "marker"));
            }
        }

        public int TimelinePixelWidth
        {
            get { return Timeline.PixelWidth; }
        }

        /// <summary>
        /// Absolute timeline pixel at the right edge of the CFM view; the left edge is derived from
        /// it and the control width. MoveToPixel and PlayCfmStep write it, and Clear resets it to
        /// 0.
        /// </summary>
        public int RightmostVisiblePixel { get; private set; }

        public CfmTimelineSliceEnvelope RightmostVisibleSliceEnvelope
        {
            get
            {
                CfmTimelineSliceEnvelope envelope = null;
                if (!IsEmpty)
                {
                    envelope = Timeline.ByPixel[RightmostVisiblePixel];
                }

                return envelope;
            }
        }

        public int LeftmostVisiblePixel
        {
            get
            {
                // The left edge is the right edge minus the control width plus 1, floored at 0.
                // Example: right edge 1499 with width 500 gives 1000; right edge 300 gives 0.
                var x0 = RightmostVisiblePixel - MainFrameControl.GetCfmGraphControl().Width + 1;
                if(x0 >= 0)
                    return x0;
                return 0;
            }
        }

        public CfmTimelineSliceEnvelope LeftmostVisibleSliceEnvelope
        {
            get
            {
                CfmTimelineSliceEnvelope envelope = null;
                if (!IsEmpty)
                {
                    envelope = Timeline.ByPixel[LeftmostVisiblePixel];
                }
                return envelope;
            }
        }


        /// <summary>
        /// −1 means there is no caret yet; the constructor and Clear set that value. AddFrame puts
        /// the caret on the last pixel when the first slices arrive, and only TryToSetCaret moves
        /// it afterwards.
        /// </summary>
        public int CaretPixelPosition { get; private set; }


        public CfmTimelineSliceEnvelope CaretSliceEnvelope
        {
            get
            {
                CfmTimelineSliceEnvelope envelope = null;
                if (!IsEmpty)
                {
                    // Looked up fresh from the pixel map on every read, so it follows
                    // CaretPixelPosition at once. Code that needs the old slice's data must read
                    // it before calling TryToSetCaret, as DragEegBackward does.
                    envelope = Timeline.ByPixel[CaretPixelPosition];
                }
                return envelope;
            }
        }

        public CfmTimelineDataStorage Timeline { get; private set; }

        public CfmUIAlertRegistry AlertRegistry { get; private set; }

        public double DisplayDotPitchMmPixel
        {
            get { return displayDotPitchMmPixel; }
        }

        public double LowpassFrequencyEEG
        {
            get { return lowpassFrequencyEEG; }
        }

        public bool ApplyNotchFilter
        {
            get { return applyNotchFilter; }
        }

        public int LineFrequency
        {
            get { return lineFrequency; }
        }

        public bool DisableLowpassFilterInLiveCache
        {
            get { return disableLowpassFilterInLiveCache; }
        }
        #region CFM Scoring

        public event EventHandler CompactScoringDisplayChanged;

        public event EventHandler ScoringModeChanged;

        public event EventHandler ScoringActiveCfmGraphChanged;

        public event EventHandler ScoringActiveStreamChanged;

        public event EventHandler ScoringSelectedEventChanged;

        public event EventHandler ScoringMarkingRangeChanged;

        public event EventHandler ScoringTracksCurrentGroupChanged;

        public event EventHandler<CfmSingleParameterEventArgs<int>> ScoringTrackMappedStreamChanged;

        public event EventHandler ScoringSelectedEventChanging;

        public event EventHandler ScoringSelectedEventUpdated;

        public event EventHandler ScoringSelectedEventDeleted;

        public ECfmScoringDisplay CompactScoringDisplay { get { return compactScoringDisplay; } }

        public ECfmScoringMode ScoringMode { get { return scoringMode; } }

        public CfmGraphCfm ScoringActiveCfmGraph { get { return scoringActiveCfmGraph; } }

        public int ScoringActiveTrackIndex { get { return scoringActiveTrackIndex; } }

        public String ScoringActiveStreamId
        {
            get
            {
                // Resolved from the scoring settings on every read, so it follows
                // SetScoringTrackMappedStream remapping. With no active track, −1 is passed to the
                // lookup.
                return CfmScoringSettings.Default.GetMappedStreamId(scoringActiveTrackIndex);
            }
        }

        public CfmDiscreteStreamElementEnvelopeScoringEvent ScoringSelectedEvent { get { return scoringSelectedEvent; } }

        public int ScoringMarkStartPixel { get { return scoringMarkStartPixel; } }

        public int ScoringMarkEndPixel { get { return scoringMarkEndPixel; } }

        private ECfmScoringDisplay compactScoringDisplay;

        private ECfmScoringMode scoringMode;

        private CfmGraphCfm scoringActiveCfmGraph;
        /// <summary>
        /// −1 means no active track. SetScoringActiveCfmGraph(null) and
        /// SetScoringTracksCurrentGroupIndex return it to −1.
        /// </summary>
        private int scoringActiveTrackIndex = -1;
        private CfmDiscreteStreamElementEnvelopeScoringEvent scoringSelectedEvent;

        /// <summary>
        /// The marked range in absolute pixels, −1 when unset. SetScoringMode clears both ends and
        /// sets the start to the caret when Marking begins; SetScoringMarkEndPixel sets the end.
        /// </summary>
        private int scoringMarkStartPixel = -1;
        private int scoringMarkEndPixel = -1;
        #endregion
        #endregion private helpers

        #region public methods and helpers

        /// <summary>
        /// Walks back from the last slice and returns the start of the newest slice whose start
        /// differs from the previous slice's start. Example: starts 10:00, 10:01, 10:01 return
        /// 10:01. An empty timeline, a single slice, or slices that all share one start return
        /// DateTime.MinValue.
        /// </summary>
        public DateTime GetLastUniqueCfmSliceTime()
        {
            var endDate = DateTime.MinValue;
            if (!IsEmpty)
            {
                // Look for the first unique slice from the end
                for (var i = Timeline.ByIndex.Count - 1; i - 1 >= 0; i--)
                {
                    if (Timeline.ByIndex[i].Data.TimeFrame.Start !=
                        Timeline.ByIndex[i - 1].Data.TimeFrame.Start)
                    {
                        endDate = Timeline.ByIndex[i].Data.TimeFrame.Start;
                        break;
                    }
                }
            }

            return endDate;
        }

        public DateTime GetLastMomentOfStudy()
        {
            var endDate = DateTime.MinValue;
            if (!IsEmpty)
            {
                endDate = Timeline.LastSlice.Data.TimeFrame.End;
            }

            return endDate;
        }

        /// <summary>
        /// Must be called before any use of widths, the playback timer or the EEG cache. Calling it
        /// again replaces the cache with a new one.
        /// </summary>
        public void Initialize(CfmMain mainFrame, ICfmStudyWrapper studyClient)
        {
            MainFrameControl = mainFrame;

            eegCache = new CfmEegDynamicCache(studyClient);
        }

        /// <summary>
        /// Write-only. The value is forwarded to the server handler, which raises
        /// NumberOfExternalConnectionsChanged under the lock.
        /// </summary>
        public int NumberOfExternalConnections
        {
            set { OnServerConnectionNumberOfExternalConnectionsChanged(new CfmEventArgsNumberOfExternalConnectionsChanged(value)); }
        }

        /// <summary>
        /// Reports only whether the timeline is empty. AddFrame calls it when the first slices
        /// arrive.
        /// </summary>
        public void FireDataModelState()
        {
            var evx = DataModelStateChanged;
            if (evx != null)
            {
                evx(this, new CfmUIDataModelStateChangedEventArgs(IsEmpty));
            }
        }

        // Called by the server data-receiving thread
        public bool AddFrame(CfmEventArgsDataFrame e, bool isLiveData, DateTime appendAfter)
        {
            // Returns true whenever the frame carries a CFM timeline stream, even if every slice
            // in it was skipped; the caller uses this to decide on a redraw. Only slices starting
            // strictly after appendAfter are appended, so a slice starting exactly at that moment
            // is dropped.
            bool graphNeedsRedraw = false;
            // Serialises with the server handlers that lock this object as well. Every event
            // raised below fires while the lock is held, on the calling thread.
            lock (this)
            {
                var dataFrame = e.EventPayload;
                if (dataFrame == null)
                {
                    log.Error("CfmUIDataModel: Add frame recieved null frame in event args.");
                    return graphNeedsRedraw;
                }
                var hasAddedSlices = false;
                var wasEmpty = IsEmpty;

                // Live frames go into the EEG cache before any timeline handling, whatever streams
                // the frame holds.
                if (isLiveData)
                {
                    eegCache.AddLiveFrame(e.EventPayload, displayDotPitchMmPixel);
                }

                // CFM timeline
                var cfmTimeline = dataFrame["TimelineCfm"] as CfmStreamCfmTimeline;
                if (cfmTimeline != null)
                {
                    graphNeedsRedraw = true;
                    // Appending needs a Graphics from the CFM control: one for the frame's slices.
                    using (var graphics = MainFrameControl.GetCfmGraphControl().CreateGraphics())
                    {
                        foreach (var slice in cfmTimeline)
                        {
                            if (slice.TimeFrame.Start > appendAfter)
                            {
                                Timeline.AppendSlice(slice, graphics);
                                hasAddedSlices = true;
                            }
                        }
                    }
                }

                // Only the change from empty to non-empty places the caret, on the last pixel of
                // the new timeline, and reports the state change. Later frames leave the caret
                // where it is.
                if (wasEmpty)
                {
                    if (hasAddedSlices)
                    {
                        CaretPixelPosition = Timeline.PixelWidth - 1;
                        FireDataModelState();
                    }
                }

                if (hasAddedSlices)
                {
                    FireCfmSliceAppended();
                }

                // Impedance timeline
                var impedanceTimeline = dataFrame["TimelineImpedance"] as CfmStreamImpedanceTimeline;
                if (impedanceTimeline != null)
                {
                    // maxImpAllowed holds the value returned for the last registered slice, not a
                    // maximum over all of them. If every slice is skipped, the event still fires,
                    // with 0.
                    var maxImpAllowed = 0;
                    foreach (var slice in impedanceTimeline)
                    {
                        if (slice.TimeFrame.Start > appendAfter)
                        {
                            maxImpAllowed = Timeline.RegisterImpedance(slice);
                        }
                    }

                    CfmSingleParameterEventArgs<double>.Fire(TrendingPenPositionChanged, this,
                                                             maxImpAllowed, "Maximum impedance allowed");
                }

                // Live pen

                // There is not need for taking thread synchronization into consideration, the fact that the
                // stream-buffers are a part of the streamSet instance, which uses thread locking, should make sure
                // the anything isn't corrupted.

                var livePen = dataFrame["LivePen"] as CfmStreamLivePen;
                if (livePen != null)
                {
                    CfmSingleParameterEventArgs<CfmStreamLivePen>.Fire(LivePenPositionChanged, this,
                                                                       livePen, "Live pen");
                }

                // Live impedance
                var liveImpedance = dataFrame["LiveImpedance"] as CfmStreamLiveImpedance;
                if (liveImpedance != null)
                {
                    CfmSingleParameterEventArgs<CfmStreamLiveImpedance>.Fire(LiveImpedanceChanged, this,
                                                                       liveImpedance, "Live impedance");
                }

                // IBI events
                var streamIBI = dataFrame["DetectorIBI"] as CfmStreamDetectorIBI;
                if (streamIBI != null)
                {
                    // The whole IBI stream is registered, with no appendAfter filtering.
                    Timeline.RegisterIBIEvent(streamIBI);
                }
            } // For the locking of 'this'

            return graphNeedsRedraw;
        }
        
        private void FireCfmSliceAppended()
        {
            var evx = CfmSliceAppended;
            if (evx != null)
            {
                evx(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Resets to the empty state. The study-info setter fires SelectedStudyInfoChanged with
        /// null, the alert registry is cleared with FireAlertCategoryChanged as its callback, the
        /// caret goes back to −1 and the right edge to 0. Tape speed, filters, the EEG offset and
        /// scoring state are kept.
        /// </summary>
        public void Clear()
        {
            SelectedStudyInfo = null;
            Timeline.Clear();
            AlertRegistry.Clear(FireAlertCategoryChanged);
            eegCache.Clear();
            CaretPixelPosition = -1;
            RightmostVisiblePixel = 0;
            IsSpaceWarningThresholdReached = false;
        }

        public void PrepareForSampling()
        {
            // Hands the cache the current timeline and pixel pitch before live frames start
            // arriving through AddFrame.
            eegCache.PrepareForLiveFrames(Timeline, displayDotPitchMmPixel);
        }

        /// <summary>
        /// Each storage-quota item sets the space flag, so if there are several, the last one in
        /// the array decides. An array with none leaves the flag as it was. The array then goes to
        /// the registry with FireAlertCategoryChanged as the callback.
        /// </summary>
        public void SetAlertRegistry(CfmAlertItem[] registry)
        {
            foreach (var alert in registry)
            {
                if (alert is CfmAlertItemStorageQuota)
                {
                    IsSpaceWarningThresholdReached = alert.AlertLevel == ECfmAlertLevel.cfmAlertLevel_Medium;
                }
            }

            AlertRegistry.SetRegistry(registry, FireAlertCategoryChanged);
        }

        public void CleanupLiveCache()
        {
            eegCache.CleanupLiveCache();
        }

        #region others

        /// <summary>
        /// Compared by reference, so passing the current marker again raises nothing.
        /// </summary>
        public void SetSelectedMarker(object origin, CfmDiscreteStreamElementEnvelopeMarker marker)
        {
            // null is a valid clearing value
            if (marker != selectedMarker)
            {
                selectedMarker = marker;
                FireSelectedDiscreteStreamElementChanged(origin, marker);
            }
        }

        /// <summary>
        /// Stores the new speed and, unless KeepIntact is given, may pull the EEG window back so it
        /// ends no later than the cache end (minus the live latency for ToLiveEegLatency).
        /// EegTapeSpeedChanged fires after every call, even if the speed is unchanged.
        /// </summary>
        public void SetEegTapeSpeed(ECfmAllowedEegSpeedMmSec newSpeed, ECfmEegOffsetAdjustmentType offsetAdjustmentType)
        {
            var wasMmPerSec = eegTapeSpeedMmSec;
            eegTapeSpeedMmSec = newSpeed;
            if (offsetAdjustmentType != ECfmEegOffsetAdjustmentType.KeepIntact)
            {
                // The offset is corrected only when the speed drops or stays the same. Slower
                // speed widens the visible span, so the window could reach past the available
                // data; a faster speed needs no correction. With KeepIntact nothing is
                // adjusted.
                if (newSpeed <= wasMmPerSec && Timeline.LastSlice != null)
                {
                    DateTime lastAllowedDataMoment;

                    if (offsetAdjustmentType == ECfmEegOffsetAdjustmentType.ToLiveEegLatency)
                    {
                        lastAllowedDataMoment = eegCache.EndOfCache(Timeline) -
                                                TimeSpan.FromSeconds(liveEegLatencySec);
                    }
                    else
                    {
                        lastAllowedDataMoment = eegCache.EndOfCache(Timeline);
                    }

                    TimeSpan adjustedOffset;
                    CfmTimelineSliceEnvelope adjustedCaretEnvelope;
                    // AdjustEegOffset starts its search at the current caret slice. When no slice
                    // at or before it contains the needed start, it returns that same slice and
                    // the current offset, and nothing below changes.
                    AdjustEegOffset(lastAllowedDataMoment, out adjustedCaretEnvelope, out adjustedOffset);

                    // The order matters. The field is written without notification, then the caret
                    // moves so caret listeners see the new offset, and EegOffsetChanged fires
                    // last, only once.
                    var offsetHasChanged = false;
                    if (adjustedOffset != EegOffset)
                    {
                        // Set the offset without firing the EegOffsetChanged event
                        eegOffset = adjustedOffset;
                        offsetHasChanged = true;
                    }

                    // TryToSetCaret will trigger a caret position changed EegOffsetChanged event, if valid
                    if (CaretSliceEnvelope != adjustedCaretEnvelope)
                    {
                        TryToSetCaret(adjustedCaretEnvelope.CorrespondingCaretPosition);
                    }

                    if (offsetHasChanged)
                    {
                        EegOffset = eegOffset;
                    }
                }
            }

            CfmSingleParameterEventArgs<ECfmAllowedEegSpeedMmSec>.Fire(EegTapeSpeedChanged, this,
                                                                       newSpeed, "New eeg tape speed");
        }


        /// <summary>
        /// Fires only on an actual change.
        /// </summary>
        public void SetEegSmoothingMode(SmoothingMode newEegSmoothingMode)
        {
            var wasEegSmoothingMode = eegSmoothingMode;
            eegSmoothingMode = newEegSmoothingMode;
            if (eegSmoothingMode != wasEegSmoothingMode)
            {
                CfmSingleParameterEventArgs<SmoothingMode>.Fire(EegSmoothingModeChanged, this,
                                                                eegSmoothingMode, "New eeg smoothing mode");
            }
        }

        /// <summary>
        /// Ignored unless user control of filtering is enabled globally. The event fires only if
        /// the stored flag really changed, so with the switch off it never fires.
        /// </summary>
        public void SetApplyNotchFilter(bool newApplyNotchFilter)
        {
            var wasNotchFilter = applyNotchFilter;

            if (SharedSettings.CommonGlobalSettings.EnableUserControlOfFiltering==true)
            {
                applyNotchFilter = newApplyNotchFilter;
            }

            if (applyNotchFilter != wasNotchFilter)
            {
                CfmSingleParameterEventArgs<bool>.Fire(EegApplyNotchFilterChanged, this,
                                                                applyNotchFilter, "New apply notch filter");
            }
        }

        /// <summary>
        /// Adjust offset for either EEG tape speed or zoom level
        /// </summary>
        /// <param name="lastAllowedDataMoment"></param>
        /// <param name="adjustedCaretEnvelope"></param>
        /// <param name="adjustedEegOffset"></param>
        private void AdjustEegOffset(DateTime lastAllowedDataMoment,
                                     out CfmTimelineSliceEnvelope adjustedCaretEnvelope, out TimeSpan adjustedEegOffset)
        {
            // These defaults are returned when no slice matches: the current caret slice and the
            // current offset.
            adjustedCaretEnvelope = CaretSliceEnvelope;
            adjustedEegOffset = eegOffset;
            // The window must start at leastStartTime for its right edge to meet
            // lastAllowedDataMoment. Example: an end at 10:05:00 with a 10 s span gives 10:04:50.
            var leastStartTime = lastAllowedDataMoment - GetVisiblePeriodOfEeg();
            // Searches backwards from the caret slice only and takes the latest slice whose
            // inclusive [start, end] contains that moment. The offset becomes the distance from
            // that slice's start. If the needed start lies after the caret slice, no slice
            // matches.
            for (var i = CaretSliceEnvelope.IndexInStudy; i >= 0; i--)
            {
                if (Timeline.ByIndex[i].Data.TimeFrame.Start <= leastStartTime &&
                    Timeline.ByIndex[i].Data.TimeFrame.End >= leastStartTime)
                {
                    adjustedCaretEnvelope = Timeline.ByIndex[i];
                    adjustedEegOffset = leastStartTime - adjustedCaretEnvelope.Data.TimeFrame.Start;
                    return;
                }
            }
        }
        #endregion others
        #endregion public methods and helpers

        #region serve connection event handling
        /// <summary>
        /// Registers every buffer with the timeline; each one is cast to a discrete stream, and a
        /// buffer of another type throws. One event then lists the distinct stream ids. The
        /// dictionary serves as a set, and all of its values are null.
        /// </summary>
        public void OnServerConnectionDiscreteStreamElementCreated(CfmEventArgsDataFrame e)
        {
            lock (this)
            {
                var streamNameList = new Dictionary<string, object>();
                foreach (var streamBuffer in e.EventPayload)
                {
                    var streamName = streamBuffer.StreamId;
                    if (!streamNameList.ContainsKey(streamName))
                    {
                        streamNameList.Add(streamName, null);
                    }
                    Timeline.RegisterDiscreteStream((CfmStreamDiscrete)streamBuffer);
                }

                if (streamNameList.Count > 0)
                {
                    CfmSingleParameterEventArgs<Dictionary<string, object>>.Fire(DiscreteStreamElementCreated, this,
                                                                                 streamNameList,
                                                                                 "Added elements of streams");
                }
            }
        }

        /// <summary>
        /// Uses the same id collection as the created handler, but each buffer is handed to
        /// OnDiscreteStreamElementChanged, which updates the stored envelope in place.
        /// </summary>
        public void OnServerConnectionDiscreteStreamElementChanged(CfmEventArgsDataFrame e)
        {
            lock (this)
            {
                var streamNameList = new Dictionary<string, object>();
                foreach (var streamBuffer in e.EventPayload)
                {
                    var streamName = streamBuffer.StreamId;
                    if (!streamNameList.ContainsKey(streamName))
                    {
                        streamNameList.Add(streamName, null);
                    }
                    OnDiscreteStreamElementChanged(streamBuffer);
                }

                if (streamNameList.Count > 0)
                {
                    CfmSingleParameterEventArgs<Dictionary<string, object>>.Fire(DiscreteStreamElementChanged, this,
                                                                                 streamNameList,
                                                                                 "Changed elements of streams");
                }
            }
        }

        /// <summary>
        /// Finds the stored envelope for a changed element and gives it the new data. The slice
        /// comes from the element's own slice id. When that id is negative or Int32.MaxValue, the
        /// slice is looked up by the element's start time aligned to a frame start, and the first
        /// slice at that time is taken. Non-discrete buffers, blank ids and slices that cannot be
        /// resolved are ignored.
        /// </summary>
        private void OnDiscreteStreamElementChanged(CfmStream streamBuffer)
        {
            if (streamBuffer == null)
                return;

            var discreteStream = streamBuffer as CfmStreamDiscrete;
            if (discreteStream == null)
                return;

            var streamName = streamBuffer.StreamId;
            if (string.IsNullOrEmpty(streamName))
                return;

            var sliceId = discreteStream.TimelineSliceId;
            if (sliceId < 0 || sliceId == Int32.MaxValue)
            {
                List<CfmTimelineSliceEnvelope> outList = null;
                if (Timeline.ByTime.TryGetValue(CfmWellKnownData.GetAlignedFrameStart(discreteStream.StartTime),
                                                out outList))
                {
                    var firstSlice = outList[0];
                    sliceId = firstSlice.IndexInStudy;
                }
            }

            if (sliceId < 0 || sliceId == Int32.MaxValue)
            {
                log.Trace("OnDiscreteStreamElementChanged, timelineSliceId of {0} < 0 or int.MaxValue", discreteStream.Guid);
                return;
            }

            List<CfmDiscreteStreamElementEnvelope> discreteElementList = null;
            // Guards the index. An id beyond the timeline leaves the list null, which is traced
            // and ignored below.
            if (Timeline.ByIndex.Count > sliceId)
            {
                discreteElementList = Timeline.ByIndex[sliceId].DiscreteStream[streamName];
            }

            if (discreteElementList == null)
            {
                log.Trace("OnDiscreteStreamElementChanged, discreteElementList is null at {0}", sliceId);
                return;
            }
            foreach (var discreteElement in discreteElementList)
            {
                // Matched by Guid. Each branch ends in break, so only the first match is updated.
                if (discreteElement.DataRoot.Guid == discreteStream.Guid)
                {
                    if (streamName == "StudyMarkers")
                    {
                        var marker = (CfmDiscreteStreamElementEnvelopeMarker)discreteElement;
                        if (marker == null)
                        {
                            break;
                        }
                        marker.Data = (CfmStreamMarkers)discreteStream;
                        marker.TopMarkerBarRectangle = new Rectangle(0, 0, 0, 0);
                    }
                    else if (CfmScoringEventSettings.Default.IsScoringEventStream(streamName))
                    {
                        var scoringEvent = (CfmDiscreteStreamElementEnvelopeScoringEvent)discreteElement;
                        if (scoringEvent == null)
                        {
                            break;
                        }
                        scoringEvent.Data = (CfmStreamScoringEvent)discreteStream;

                        // Update edit form if it is opened
                        if (ScoringSelectedEvent != null
                            && ScoringSelectedEvent.Guid == scoringEvent.Guid
                            && ScoringSelectedEventUpdated != null)
                        {
                            ScoringSelectedEventUpdated(this, EventArgs.Empty);
                        }
                    }
                    else
                    {
                        // Any stream id that is neither the marker stream nor a scoring stream
                        // throws out through the server handler. Buffers earlier in the same frame
                        // have already been applied by then, and the combined event is not raised.
                        throw new ApplicationException("Another type of event updated");
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Each buffer is removed from the timeline and then checked against the selected scoring
        /// event. One event lists the distinct stream ids.
        /// </summary>
        public void OnServerConnectionDiscreteStreamElementDeleted(CfmEventArgsDataFrame e)
        {
            lock (this)
            {
                var streamNameList = new Dictionary<string, object>();
                foreach (var streamBuffer in e.EventPayload)
                {
                    var streamName = streamBuffer.StreamId;
                    if (!streamNameList.ContainsKey(streamName))
                    {
                        streamNameList.Add(streamName, null);
                    }
                    Timeline.UnregisterDiscreteStream(streamBuffer);
                    OnDiscreteStreamElementDeleted(streamBuffer);
                }

                if (streamNameList.Count > 0)
                {
                    CfmSingleParameterEventArgs<Dictionary<string, object>>.Fire(DiscreteStreamElementDeleted, this,
                                                                                 streamNameList,
                                                                                 "Deleted elements of streams");
                }
            }
        }

        /// <summary>
        /// When the deleted element is the selected scoring event, ScoringSelectedEventDeleted
        /// fires first and the selection is cleared afterwards, which raises the changing and
        /// changed pair. Because &amp;&amp; short-circuits, the cast to a scoring-event stream runs
        /// only after the id is confirmed as a scoring stream and a selection exists.
        /// </summary>
        private void OnDiscreteStreamElementDeleted(CfmStream streamBuffer)
        {
            if (streamBuffer == null)
                return;

            if (CfmScoringEventSettings.Default.IsScoringEventStream(streamBuffer.StreamId) &&
                ScoringSelectedEvent != null &&
                ScoringSelectedEvent.Data.Guid == ((CfmStreamScoringEvent) streamBuffer).Guid)
            {
                if (ScoringSelectedEventDeleted != null)
                {
                    ScoringSelectedEventDeleted(this, EventArgs.Empty);
                }
                SetScoringSelectedEvent(null);
            }
        }

        /// <summary>
        /// Stores and broadcasts under the lock. The SelectedStudyInfo setter also comes through
        /// here.
        /// </summary>
        public void OnServerConnectionSelectedStudyInfoChanged(CfmEventArgsStudyInfo e)
        {
            lock (this)
            {
                selectedStudyInfo = e.StudyInfo;

                var evx = SelectedStudyInfoChanged;
                if (evx != null)
                {
                    evx(this, e);
                }
            }
        }

        #region alerts
        /// <summary>
        /// Every alert, quota or not, is added to the registry, and the category container that
        /// AddAlert returns is then broadcast.
        /// </summary>
        public void OnServerConnectionAlertChanged(CfmEventArgsAlert e)
        {
            lock (this)
            {
                if (e.EventPayload is CfmAlertItemStorageQuota)
                {
                    // Only a storage-quota alert changes the space warning flag: true at Medium
                    // and false at any other level.
                    IsSpaceWarningThresholdReached = e.EventPayload.AlertLevel == ECfmAlertLevel.cfmAlertLevel_Medium;
                    Trace.TraceInformation(
                        "%%%%%%%%%%%%%%%%%%%%%%%%%%% alert changed to {0} %%%%%%%%%%%%%%%%%%%%%%%%%%",
                        e.EventPayload.AlertLevel);
                }

                if (AlertRegistry != null)
                {
                    var categoryContainer = AlertRegistry.AddAlert(e.EventPayload);
                    FireAlertCategoryChanged(categoryContainer);
                }
            }
        }

        private void FireAlertCategoryChanged(CfmUIAlertCategoryContainer container)
        {
            CfmSingleParameterEventArgs<CfmUIAlertCategoryContainer>.Fire(AlertCategoryChanged, this,
                                                                          container, "Changed category container");
        }

        #endregion alerts

        public void OnServerConnectionStudyBuffersCommited(CfmEventArgsBuffersCommited e)
        {
            lock (this)
            {
                // Array.IndexOf gives −1 when TimelineCfm is absent. Commits that cover only other
                // streams raise nothing.
                var hasCfmStreams = Array.IndexOf(e.CommitedForStreams, "TimelineCfm") != -1;
                if (hasCfmStreams)
                {
                    if (CfmStreamBufferCommited != null)
                    {
                        CfmStreamBufferCommited(this, EventArgs.Empty);
                    }
                }
            }
        }

        public void OnServerConnectionNumberOfExternalConnectionsChanged(CfmEventArgsNumberOfExternalConnectionsChanged e)
        {
            lock (this)
            {
                var evx = NumberOfExternalConnectionsChanged;
                if (evx != null)
                {
                    evx(this, e);
                }
            }
        }

        #endregion serve connection event handling

        #region user options
        /// <summary>
        /// Keeps the view anchored when the CFM control is resized, by shifting the right edge by
        /// the width change. The stored width starts at 0, so the first call treats the whole width
        /// as growth. Example: growing from 600 to 800 with the right edge at 1000 on a 1100 px
        /// timeline gives 1200, clamped to 1099.
        /// </summary>
        public void AdjustToCfmControlSizeChange()
        {
            if (!IsEmpty)
            {
                var dataDisrupt = true;
                var width = MainFrameControl.GetCfmGraphControl().Width;
                var diff = width - currentCfmGraphControlWidth;
                var newX1 = RightmostVisiblePixel + diff;
                if (width > currentCfmGraphControlWidth)
                {
                    if (newX1 >= Timeline.PixelWidth)
                    {
                        newX1 = Timeline.PixelWidth - 1;
                    }
                }
                else if (width < currentCfmGraphControlWidth)
                {
                    // On shrink, the right edge stays put if the old or the new width exceeded the
                    // timeline. Otherwise it moves left by the amount of shrink, floored at 0.
                    // Example: 800 to 600 at right edge 1500 on 3000 px gives 1300.
                    if (currentCfmGraphControlWidth > Timeline.PixelWidth ||
                        width > Timeline.PixelWidth)
                    {
                        newX1 = RightmostVisiblePixel;
                    }
                    else if (newX1 < 0)
                    {
                        newX1 = 0;
                    }
                }
                else
                {
                    // With an unchanged width, nothing is stored or moved and no events fire.
                    dataDisrupt = false;
                }

                if (dataDisrupt)
                {
                    currentCfmGraphControlWidth = width;
                    MoveToPixel(newX1);
                }
            }
        }
        #endregion user options


        #region public update operations        

        /// <summary>
        /// Sets the right edge without clamping it to the timeline, since callers clamp beforehand.
        /// It then pulls the caret into view and fires ViewportPositionChanged. It does nothing on
        /// an empty timeline.
        /// </summary>
        public void MoveToPixel(int pixel)
        {
            if (!IsEmpty)
            {
                var wasX1 = RightmostVisiblePixel;
                RightmostVisiblePixel = pixel;
                SynchronizeCaret(wasX1);

                CfmSingleParameterEventArgs<int>.Fire(ViewportPositionChanged, this,
                    RightmostVisiblePixel, "New position");
            }
        }

        /// <summary>
        /// Moves the caret only when the envelope under that pixel accepts it. It then returns true
        /// and fires CaretPositionChangded with the old and new pixel, even if they are equal. A
        /// position at or above the pixel count returns false before any lookup. Exceptions are
        /// logged and give false.
        /// </summary>
        public bool TryToSetCaret(int absolutePixelPosition)
        {
            var valueChanged = false;

            if (absolutePixelPosition >= Timeline.ByPixel.Count)
            {
                return false;
            }

            try
            {
                if (!IsEmpty)
                {
                    var currentEnvelope = Timeline.ByPixel[absolutePixelPosition];
                    if (currentEnvelope.CanSetCaret(absolutePixelPosition))
                    {
                        var wasCaretX1 = CaretPixelPosition;
                        CaretPixelPosition = absolutePixelPosition;

                        CfmTwoParametersEventArgs<int, int>.Fire(CaretPositionChangded, this,
                            wasCaretX1, "Old position", CaretPixelPosition, "New position");

                        valueChanged = true;
                    }
                }
            }
            catch (Exception ex)
            {
                log.ErrorException("EXCEPTION:\r\n", ex);
            }

            return valueChanged;
        }

        /// <summary>
        /// Centres the pixel in the CFM view. The right edge becomes the pixel plus half the width,
        /// at least one full width and at most the last timeline pixel. Example: width 600 and
        /// pixel 100 give 400, raised to 600; pixel 2000 on 2100 px gives 2300, lowered to 2099.
        /// The caret is set after the move so SynchronizeCaret cannot override it.
        /// </summary>
        public void CenterCfmPixel(int pixelPosition)
        {
            // Move right so that the caret is in the middle of the CFM control
            int newX1 = (pixelPosition + MainFrameControl.GetCfmGraphControl().Width / 2);
            newX1 = Math.Max(newX1, MainFrameControl.GetCfmGraphControl().Width);
            newX1 = Math.Min(newX1, Timeline.PixelWidth - 1);

            // Move to the slice with its left border closest to the caret
            MoveToPixel(newX1);
            TryToSetCaret(pixelPosition);
        }

        /// <summary>
        /// Jumps to the next or previous slice that starts on a minute that is a multiple of
        /// studyCfmStepMin, or on the full hour, with zero seconds and milliseconds, then centres
        /// on it. With no such slice, it falls back to the last slice going forward or the first
        /// slice going back.
        /// </summary>
        public void MoveOneCfmStep(ECfmDirection direction)
        {
            if (Timeline.LastSlice == null)
            {
                return;
            }
            int nextPos;
            if (direction == ECfmDirection.Forward)
            {
                nextPos = Timeline.ByIndex[Timeline.ByIndex.Count - 1].CorrespondingCaretPosition;
                for (var i = CurrentSliceId + 1; i < Timeline.ByIndex.Count; i++)
                {
                    // Example: a step of 15 with slices every 30 s from 10:07:30 lands forward on
                    // 10:15:00, since 10:07:30 through 10:14:30 fail the minute or second test.
                    if ((studyCfmStepMin != 0 && (Timeline.ByIndex[i].Data.TimeFrame.Start.Minute % studyCfmStepMin == 0)) ||
                        Timeline.ByIndex[i].Data.TimeFrame.Start.Minute == 0)
                    {
                        if (Timeline.ByIndex[i].Data.TimeFrame.Start.Second == 0)
                        {
                            if (Timeline.ByIndex[i].Data.TimeFrame.Start.Millisecond == 0)
                            {
                                nextPos = Timeline.ByIndex[i].CorrespondingCaretPosition;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                nextPos = Timeline.ByIndex[0].CorrespondingCaretPosition;
                // The backward scan stops before index 0, because index 0 is already the fallback.
                for (var i = CurrentSliceId - 1; i > 0; i--)
                {
                    if ((studyCfmStepMin != 0 && (Timeline.ByIndex[i].Data.TimeFrame.Start.Minute % studyCfmStepMin == 0)) ||
                        Timeline.ByIndex[i].Data.TimeFrame.Start.Minute == 0)
                    {
                        if (Timeline.ByIndex[i].Data.TimeFrame.Start.Second == 0)
                        {
                            if (Timeline.ByIndex[i].Data.TimeFrame.Start.Millisecond == 0)
                            {
                                nextPos = Timeline.ByIndex[i].CorrespondingCaretPosition;
                                break;
                            }
                        }
                    }
                }
            }

            CenterCfmPixel(nextPos);
        }

        public void MoveOneCfmSlice(ECfmDirection direction)
        {
            var step = direction == ECfmDirection.Forward ? 1 : -1;
            // With no caret slice, CurrentSliceId is −1, so Forward starts at index 0 and Backward
            // is rejected by the range check.
            var nextId =
                CaretSliceEnvelope != null ? CaretSliceEnvelope.IndexInStudy + step : CurrentSliceId + step;
            // The scroll checks use the target slice's pixel even if TryToSetCaret refused it.
            // Past the right edge, the right edge moves onto that pixel.
            if (nextId >= 0 && nextId < Timeline.ByIndex.Count)
            {
                TryToSetCaret(Timeline.ByIndex[nextId].CorrespondingCaretPosition);
                if (Timeline.ByIndex[nextId].CorrespondingCaretPosition >
                    RightmostVisiblePixel)
                {
                    // Move to the slice with its left border closest to the caret
                    MoveToPixel(Timeline.ByIndex[nextId].CorrespondingCaretPosition);
                }
                else if (Timeline.ByIndex[nextId].CorrespondingCaretPosition < LeftmostVisiblePixel)
                {
                    // Placing the right edge at pixel + width − 1 makes the left edge equal the
                    // caret pixel. Example: caret 200 with width 600 gives a right edge of 799 and
                    // a left edge of 200.
                    var val = Timeline.ByIndex[nextId].CorrespondingCaretPosition + MainFrameControl.GetCfmGraphControl().Width - 1;
                    MoveToPixel(val);
                }
            }
        }

        /// <summary>
        /// The keys are used as slice indices. The method looks for the nearest element lying
        /// strictly beyond the slice at the view's edge in the given direction, so elements in the
        /// edge slices count as visible, and then centres on that slice. For the marker stream, the
        /// slice's first marker, or null, becomes the selected marker.
        /// </summary>
        public void MoveToInvisibleDiscreteStreamElement(string streamId, ECfmDirection direction)
        {
            var discreteElements = Timeline.DiscreteStreams[streamId].GetSortedByItemId();
            int itemId = -1;
            bool isFound = false;
            if (direction == ECfmDirection.Forward)
            {
                for (var i = 0; i < discreteElements.Keys.Count; i++)
                {
                    if (discreteElements.Keys[i] > RightmostVisibleSliceEnvelope.IndexInStudy)
                    {
                        itemId = discreteElements.Keys[i];
                        isFound = true;
                        break;
                    }
                }
            }
            else
            {
                for (var i = discreteElements.Keys.Count - 1; i >= 0; i--)
                {
                    if (discreteElements.Keys[i] < LeftmostVisibleSliceEnvelope.IndexInStudy)
                    {
                        itemId = discreteElements.Keys[i];
                        isFound = true;
                        break;
                    }
                }
            }

            if (isFound)
            {
                CenterCfmPixel(Timeline.ByIndex[itemId].CorrespondingCaretPosition);


                if (streamId == "StudyMarkers")
                {
                    CfmDiscreteStreamElementEnvelopeMarker marker = null;
                    var discreteElementList = Timeline.ByIndex[itemId].DiscreteStream[streamId];
                    if (discreteElementList != null && discreteElementList.Count > 0)
                        marker = discreteElementList[0] as CfmDiscreteStreamElementEnvelopeMarker;

                    SetSelectedMarker(this, marker);
                }
            }
        }
        #region playship

        /// <summary>
        /// One tick of CFM playback. It stops at once in Marking mode or when the whole timeline
        /// fits in the control. Otherwise it moves the right edge by pixelsPerStep, drags the caret
        /// along, asks the view to scroll, and raises end-of-playback on reaching the bound.
        /// </summary>
        public void PlayCfmStep(ECfmDirection direction, int pixelsPerStep)
        {
            if (scoringMode == ECfmScoringMode.Marking)
            {
                FireEndOfPlayback();
            }
            else if (Timeline.PixelWidth <= MainFrameControl.GetCfmGraphControl().Width)
            {
                FireEndOfPlayback();
            }
            else
            {

                var numPixels = pixelsPerStep;
                var destX = 0;
                if (direction == ECfmDirection.Forward)
                {
                    destX = Math.Min(Timeline.PixelWidth - 1, RightmostVisiblePixel + numPixels);
                    // Measured as old minus new before the edge changes, so forward gives a
                    // negative value. Example: 1000 to 1010 yields −10. Forward clamps at the last
                    // timeline pixel.
                    var scrollDelta = RightmostVisiblePixel - destX;
                    var oldRightmostVisiblePixel = RightmostVisiblePixel;
                    RightmostVisiblePixel = destX;
                    SynchronizeCaret(oldRightmostVisiblePixel);

                    CfmSingleParameterEventArgs<int>.Fire(ViewportScrollRequested, this, scrollDelta, "scroll value");
                    if (RightmostVisiblePixel >= Timeline.PixelWidth - 1)
                    {
                        FireEndOfPlayback();
                    }
                }
                else if (direction == ECfmDirection.Backward)
                {
                    // Backward keeps the right edge at least one control width plus one, and
                    // playback stops on reaching that bound.
                    destX = Math.Max(MainFrameControl.GetCfmGraphControl().Width + 1,
                                     RightmostVisiblePixel - numPixels);
                    var scrollDelta = RightmostVisiblePixel - destX;
                    var oldRightmostVisiblePixel = RightmostVisiblePixel;
                    RightmostVisiblePixel = destX;
                    SynchronizeCaret(oldRightmostVisiblePixel);

                    CfmSingleParameterEventArgs<int>.Fire(ViewportScrollRequested, this, scrollDelta, "scroll value");
                    if ((RightmostVisiblePixel - (MainFrameControl.GetCfmGraphControl().Width + 1)) <= 0)
                    {
                        FireEndOfPlayback();
                    }
                }
            }
        }

        /// <summary>
        /// Converts a pixel drag into seconds (pixels × mm per pixel ÷ mm/s) and adds it to the
        /// current offset. Example: 50 px × 0.25 mm ÷ 25 mm/s gives 0.5 s. The sign of the result
        /// picks backward or forward handling. A zero drag from a zero offset does nothing.
        /// </summary>
        public void DragEeg(int deltaX)
        {
            if (!IsEmpty && CaretSliceEnvelope != null)
            {
                var passedSeconds = (deltaX*DisplayDotPitchMmPixel)/(int) EegTapeSpeed;

                var newOffset = eegOffset.Add(TimeSpan.FromSeconds(passedSeconds));
                // When the sum is exactly zero, the raw delta is used instead, so the drag still
                // picks a direction. Example: an offset of 0.5 s dragged by −0.5 s counts as −0.5
                // s and goes backward.
                if (newOffset.TotalSeconds == 0d)
                    newOffset = TimeSpan.FromSeconds(passedSeconds);

                if (newOffset.TotalSeconds < 0d)
                {
                    DragEegBackward(newOffset);
                }
                else if (newOffset.TotalSeconds > 0d)
                {
                    DragEegForward(newOffset);
                }
            }
        }

        /// <summary>
        /// Pixels per timer tick: mm/s ÷ mm per pixel gives pixels per second, multiplied by the
        /// timer period in seconds. The rounding remainder carries into the next tick. Example: 100
        /// px/s at a 33 ms period gives 3.3, rounded to 3 with 0.3 carried; the next tick is 3.6,
        /// rounded to 4 with −0.4 carried.
        /// </summary>
        public void PlayEegStep(ECfmDirection direction)
        {
            var stepMs = (int) EegTapeSpeed/DisplayDotPitchMmPixel*
                         ((MainFrameControl.PlaybackTimer.Period)/1000d) +
                         playbackCompensation;
            var stepPixels = (int) Math.Round(stepMs);
            playbackCompensation = stepMs - stepPixels;
            DragEeg(direction == ECfmDirection.Forward ? stepPixels : -stepPixels);
        }

        /// <summary>
        /// Advances live playback by one timer period while keeping the window's right edge near
        /// cache end minus liveEegLatencySec. Outside the tolerance band, the target is clamped to
        /// the band's edge. Example: latency 2 s, deviation 0.5 s and a cache end of 10:00:10 give
        /// a band of 10:00:07.5 to 10:00:08.5.
        /// </summary>
        public void PlayLiveEegStep()
        {
            var eegStep = eegOffset + TimeSpan.FromMilliseconds(MainFrameControl.PlaybackTimer.Period);
            var target = CaretSliceEnvelope.Data.TimeFrame.Start + eegStep +
                         GetVisiblePeriodOfEeg();
            var endOfCache = eegCache.EndOfCache(Timeline) -
                             TimeSpan.FromSeconds(liveEegLatencySec);
            var maxTarget = endOfCache + TimeSpan.FromSeconds(liveEegLatencyMaxDeviationSec);
            var minTarget = endOfCache - TimeSpan.FromSeconds(liveEegLatencyMaxDeviationSec);
            if (target > maxTarget)
            {
                target = maxTarget;
            }
            else if (target < minTarget)
            {
                target = minTarget;
            }

            // The window's left edge for the clamped right edge; the slice that contains it
            // becomes the caret slice.
            var newStartOfCfmSlice = target - GetVisiblePeriodOfEeg();

            // On the last slice, just set the offset
            if ((newStartOfCfmSlice - Timeline.LastSlice.Data.TimeFrame.Start).TotalSeconds > 0d)
            {
                // Past the last slice's start, the offset is measured from that slice even if it
                // runs beyond the slice's end.
                eegStep = newStartOfCfmSlice - Timeline.LastSlice.Data.TimeFrame.Start;
                // If the caret is on another slice, the field is written silently, the caret moves
                // and the view scrolls to the last slice. EegOffsetChanged fires only when the
                // caret is already on the last slice.
                if (CaretSliceEnvelope != Timeline.LastSlice)
                {
                    eegOffset = eegStep;
                    TryToSetCaret(Timeline.LastSlice.CorrespondingCaretPosition);
                    MoveToPixel(Timeline.LastSlice.CorrespondingCaretPosition);
                }
                else
                {
                    EegOffset = eegStep;
                }

                return;
            }

            // Otherwise, locate and set to the next available caret position
            var x1Slice = -1;
            // Bounds are inclusive and the search runs backwards, so a start that equals one
            // slice's end and the next slice's start picks the later slice.
            for (var i = Timeline.LastSlice.IndexInStudy; i >= 0; i--)
            {
                if (Timeline.ByIndex[i].Data.TimeFrame.Start <= newStartOfCfmSlice &&
                    Timeline.ByIndex[i].Data.TimeFrame.End >= newStartOfCfmSlice)
                {
                    x1Slice = i;
                    break;
                }
            }

            if (x1Slice != -1)
            {
                var x1 = Timeline.ByIndex[x1Slice];
                eegStep = newStartOfCfmSlice - x1.Data.TimeFrame.Start;
                if (CaretSliceEnvelope != x1)
                {
                    eegOffset = eegStep;

                    TryToSetCaret(x1.CorrespondingCaretPosition);
                    // The right edge goes to the last slice's caret pixel, not to x1's.
                    MoveToPixel(Timeline.LastSlice.CorrespondingCaretPosition);
                }
                else
                {
                    EegOffset = eegStep;
                }
            }
            else
            {
                log.Error(
                    "Could not find a slice X1 for {0}",
                    newStartOfCfmSlice);
            }
        }

        /// <summary>
        /// Drops the fractional pixel that PlayEegStep carries between ticks.
        /// </summary>
        public void ResetPlaybackCompensation()
        {
            playbackCompensation = 0;
        }

        /// <summary>
        /// Places the window so its right edge sits at cache end minus the live latency. The latest
        /// slice containing the window start becomes the caret slice, with the remainder as the
        /// offset. If no slice contains it, an error is logged and nothing moves.
        /// </summary>
        public void ResetOffsetsToLiveData()
        {
            var endOfCache = eegCache.EndOfCache(Timeline) -
                             TimeSpan.FromSeconds(liveEegLatencySec);
            var start = endOfCache - GetVisiblePeriodOfEeg();
            if (start < Timeline.LastSlice.Data.TimeFrame.Start)
            {
                log.Debug("Obsolete boundary condition triggered in ResetOffsetToLiveData");
            }

            // Locate suiting X1
            var x0Slice = -1;
            for (var i = Timeline.LastSlice.IndexInStudy; i >= 0; i--)
            {
                if (Timeline.ByIndex[i].Data.TimeFrame.Start <= start &&
                    Timeline.ByIndex[i].Data.TimeFrame.End >= start)
                {
                    x0Slice = i;
                    break;
                }
            }

            // Stays zero unless a slice is found.
            var eegStart = new TimeSpan();
            if (x0Slice != -1)
            {
                var x0 = Timeline.ByIndex[x0Slice];
                eegStart = start - x0.Data.TimeFrame.Start;
                // Same notification order as in PlayLiveEegStep: a silent field write and a caret
                // move when the slice changes, or the notifying setter when it does not.
                if (CaretSliceEnvelope != x0)
                {
                    if (eegStart.TotalSeconds < 0)
                    {
                        log.Debug("");
                    }
                    eegOffset = eegStart;
                    TryToSetCaret(x0.CorrespondingCaretPosition);
                    MoveToPixel(Timeline.LastSlice.CorrespondingCaretPosition);
                }
                else
                {
                    EegOffset = eegStart;
                }
            }
            else
            {
                log.Error("Could not find a X2 slice for {0}", start);
            }
        }


        /// <summary>
        /// Raised at study or view bounds by dragging and playback, and by PlayCfmStep when
        /// playback cannot run at all.
        /// </summary>
        public void FireEndOfPlayback()
        {
            CfmNoParametersEventArgs.Fire(EndOfPlayback, this);
        }


        /// <summary>
        /// Only passes the flag on; this model keeps no playing state of its own.
        /// </summary>
        public void FirePlaybackStartedOrStopped(bool isStart)
        {
            if (PlaybackStartedOrStopped != null)
            {
                CfmSingleParameterEventArgs<bool>.Fire(PlaybackStartedOrStopped, this, isStart, "StartOrStop");
            }
        }

        #endregion playship

        #region for settings

        /// <summary>
        /// The shared user setting is written before listeners are notified, so handlers that read
        /// the settings see the new value.
        /// </summary>
        public void FireSettingsInsightChange(bool newValue)
        {
            CommonUserSettings.EnableInsight = newValue;

            CfmSingleParameterEventArgs<bool>.Fire(SettingsInsightChanged, this,
                                                   newValue, "New settings for insight");
        }

        /// <summary>
        /// Same order: the setting is written first, then the event fires.
        /// </summary>
        public void FireSettingsBlindaEEGDisplayChange(bool newValue)
        {
            CommonUserSettings.BlindaEEGDisplay = newValue;

            CfmSingleParameterEventArgs<bool>.Fire(SettingsBlindaEEGDisplayChanged, this,
                                                   newValue, "New settings for blind display");
        }

        /// <summary>
        /// Same order: the setting is written first, then the event fires.
        /// </summary>
        public void FireSettingsHistogramContrastChange(int newValue)
        {
            CommonUserSettings.HistogramContrast = newValue;

            CfmSingleParameterEventArgs<int>.Fire(SettingsHistogramContrastChanged, this,
                                                  newValue, "New settings for contrast");
        }

        /// <summary>
        /// No setting is written here; this only notifies after the caller has changed them.
        /// </summary>
        public void FireSettingsPatientIdentityChange()
        {
            CfmNoParametersEventArgs.Fire(SettingsPatientIdentityChanged, this);
        }

        public void FireSettingsDisplayChange()
        {
            CfmNoParametersEventArgs.Fire(SettingsDisplayChanged, this);
        }

        #endregion for settings
#region Scoring

        #region Browse settings

        /// <summary>
        /// Fires only on an actual change.
        /// </summary>
        public void SetCompactScoringDisplay(ECfmScoringDisplay newDisplay)
        {
            if (compactScoringDisplay == newDisplay)
            {
                return;
            }

            compactScoringDisplay = newDisplay;
            if (CompactScoringDisplayChanged != null)
            {
                CompactScoringDisplayChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Edit tracks settings

        /// <summary>
        /// The new mode is stored only after these side effects, so listeners to a cleared graph or
        /// selection still see the old mode.
        /// </summary>
        public void SetScoringMode(ECfmScoringMode newMode)
        {
            if (scoringMode == newMode)
            {
                return;
            }

            // Any mode change drops the marked range. Entering Marking clears the selected event
            // and anchors the range start at the caret; None also clears the active graph and
            // track.
            scoringMarkStartPixel = -1;
            scoringMarkEndPixel = -1;

            if (newMode == ECfmScoringMode.None)
            {
                SetScoringActiveCfmGraph(null);
            }
            else if (newMode == ECfmScoringMode.Marking)
            {
                SetScoringSelectedEvent(null);

                // Marking starts at the caret's current pixel, and the end stays −1 until
                // SetScoringMarkEndPixel sets it. PlayCfmStep will not play while in Marking.
                scoringMarkStartPixel = CaretPixelPosition;
            }

            scoringMode = newMode;
            if (ScoringModeChanged != null)
            {
                ScoringModeChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Null always clears the track index and fires the event, even when no graph was active. A
        /// non-null graph fires only when it differs from the current one.
        /// </summary>
        public void SetScoringActiveCfmGraph(CfmGraphCfm cfmGraph)
        {
            if (cfmGraph == null)
            {
                SetScoringActiveTrackIndex(-1);
            }
            else if (scoringActiveCfmGraph == cfmGraph)
            {
                return;
            }

            scoringActiveCfmGraph = cfmGraph;
            if (ScoringActiveCfmGraphChanged != null)
            {
                ScoringActiveCfmGraphChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Clears the selected event before switching, so no selection survives a change of track.
        /// </summary>
        public void SetScoringActiveTrackIndex(int trackIndex)
        {
            if (scoringActiveTrackIndex == trackIndex)
            {
                return;
            }

            SetScoringSelectedEvent(null);
            scoringActiveTrackIndex = trackIndex;
            if (ScoringActiveStreamChanged != null)
            {
                ScoringActiveStreamChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Changing fires before the field changes and Changed fires after, so handlers see the old
        /// selection and then the new one. Comparison is by reference.
        /// </summary>
        public void SetScoringSelectedEvent(CfmDiscreteStreamElementEnvelopeScoringEvent scoringEvent)
        {
            if (scoringSelectedEvent == scoringEvent)
            {
                return;
            }

            if (ScoringSelectedEventChanging != null)
            {
                ScoringSelectedEventChanging(this, EventArgs.Empty);
            }

            scoringSelectedEvent = scoringEvent;
            if (ScoringSelectedEventChanged != null)
            {
                ScoringSelectedEventChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Fires only on an actual change. SetScoringMode resets this value directly, without this
        /// event.
        /// </summary>
        public void SetScoringMarkEndPixel(int pixelPos)
        {
            if (scoringMarkEndPixel == pixelPos)
            {
                return;
            }

            scoringMarkEndPixel = pixelPos;
            if (ScoringMarkingRangeChanged != null)
            {
                ScoringMarkingRangeChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Setup tracks settings

        /// <summary>
        /// Negative indices and the current group are ignored. Otherwise the active track is
        /// cleared before the group setting is written, and then listeners are told.
        /// </summary>
        public void SetScoringTracksCurrentGroupIndex(int groupIndex)
        {
            if (groupIndex < 0)
            {
                return;
            }

            if (groupIndex == CfmScoringSettings.Default.GroupIndex)
            {
                return;
            }

            SetScoringActiveTrackIndex(-1);
            CfmScoringSettings.Default.GroupIndex = groupIndex;

            if (ScoringTracksCurrentGroupChanged != null)
            {
                ScoringTracksCurrentGroupChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Skips negative tracks and mappings that already exist. Remapping the active track clears
        /// the selected event first. The event carries the track index.
        /// </summary>
        public void SetScoringTrackMappedStream(int trackIndex, string streamId)
        {
            if (trackIndex < 0)
            {
                return;
            }

            if (CfmScoringSettings.Default.IsTrackMappedToStream(trackIndex, streamId))
            {
                return;
            }

            if (trackIndex == scoringActiveTrackIndex)
            {
                SetScoringSelectedEvent(null);
            }

            CfmScoringSettings.Default.SetMappedStreamId(trackIndex, streamId);
            if (ScoringTrackMappedStreamChanged != null)
            {
                ScoringTrackMappedStreamChanged(this, new CfmSingleParameterEventArgs<int>(trackIndex, "track index"));
            }
        }
        #endregion
#endregion
        #endregion
    }
}
