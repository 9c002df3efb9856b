/*
 * A Windows Forms histogram control that draws CFM data and, when a scoring mode is on, paints a
 * scoring layer on top of it: horizontal track bands, coloured scoring-event rectangles and a
 * marking region. The base class paints the histogram one time-index strip at a time through
 * DrawHistogram, and OnPaint here then adds tracks and events. Track rectangles are laid out
 * lazily in SetupTracks and cached in trackRectangleList, which painting, the marking border and
 * both hit tests share. Data-model events, subscribed whenever the state controller changes,
 * mostly set scoringDisplayChanged to force a layout rebuild and then invalidate. Mouse clicks use
 * the cached layout to move the active graph and track, and in Editing mode to select the event
 * under the pointer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CfmUI.DataModel;
using RENTAVIA.Utilities.Histogram;

namespace CfmUI.Graphs {
    /// <summary>
    /// Implements an control for showing CFM data.
    /// </summary>
    public class CfmGraphCfm : CfmGraphHistogram {
        #region Private Fields

        /// <summary>
        /// Line width shared by the track border pen, the marking border pen and the selected-event
        /// outline pen.
        /// </summary>
        private const float trackBorderWidth = 1.0f;
        private const float trackTextFontSize = 7.0f;
        /// <summary>
        /// Half-width in pixels of the marking border band around the mark start pixel, so the band
        /// is 2 * 2 + 1 = 5 pixels wide; the marking fill also starts past it.
        /// </summary>
        private const int markingRegionLineShoulderWidth = 2;
        /// <summary>
        /// Alpha applied to each event definition's BackColor when an event rectangle is filled, so
        /// the track colour shows through.
        /// </summary>
        private const int alphaEvent = 128;
        private const float eventTextFontSize = 8.0f;

        /// <summary>
        /// Raised by the data-model handlers when something that affects track layout changes
        /// (compact display, mode, active graph, group, stream mapping); it makes the Setup*Tracks
        /// methods rebuild even when the track count still matches, and SetupTracks clears it after
        /// each layout pass.
        /// </summary>
        private bool scoringDisplayChanged;

        private IContainer components;

        /// <summary>
        /// Default width of the additional gridlines; DrawAdditionalGridlinesForCfm passes it to
        /// DrawGridLinesAtop.
        /// </summary>
        private int additionalGridlinesWidth = 3;

        private Brush trackBrush = new SolidBrush(Color.FromArgb(128, Color.Silver));
        private Brush trackBrushActive = new SolidBrush(Color.FromArgb(128, Color.WhiteSmoke));
        private Brush trackBrushDisabled = new SolidBrush(Color.FromArgb(64, Color.Gray));
        private Pen trackBorderPen = new Pen(Color.FromArgb(192, Color.DarkSlateBlue), trackBorderWidth);
        private Brush trackTextBrush = Brushes.Black;
        /// <summary>
        /// Built in InitializeScoringRelatedSettings from the control's font family; DrawTrack
        /// checks for null before drawing track names.
        /// </summary>
        private Font trackTextFont = null;

        private Pen markingRegionBorderLinePen = new Pen(Color.FromArgb(192, Color.DarkOrange), trackBorderWidth);
        private Brush markingRegionBorderLineBrush = new SolidBrush(Color.FromArgb(128, Color.SandyBrown));
        private Brush markingRegionBrush = new HatchBrush(HatchStyle.LightUpwardDiagonal, Color.FromArgb(128, Color.Orange), Color.FromArgb(128, Color.WhiteSmoke));

        private Pen selectedEventBorderPen = new Pen(Color.FromArgb(192, Color.MidnightBlue), trackBorderWidth);

        /// <summary>
        /// One client-coordinate rectangle per scoring track, top to bottom, indexed by track
        /// index; it is built lazily by SetupTracks, emptied in OnSizeChanged, and read by
        /// DrawEvents, DrawMarkingRegion and the hit tests, which treat an empty list as "no layout
        /// yet".
        /// </summary>
        private List<Rectangle> trackRectangleList = new List<Rectangle>();
        private StringFormat trackTextformat = new StringFormat();
        private Font eventTextFont = null;
        private StringFormat eventTextformat = new StringFormat();
        /// <summary>
        /// Spacing divisor in DrawEventText: one copy of an event name is drawn per (text width ×
        /// 3) pixels of event width.
        /// </summary>
        private int eventTextDuplicateFactor = 3;

        /// <summary>
        /// Maps a stream name to the channel names this graph shows; only events on at least one
        /// listed channel are drawn or hit-tested here, and duplicate channel entries are kept
        /// because Add does not check for them.
        /// </summary>
        private Dictionary<string, List<string>> scoringEventStreamChannelList = new Dictionary<string, List<string>>();
        #endregion private fields

        #region Constructors

        /// <summary>
        /// Creates a new CfmGraphCfm instance.
        /// </summary>
        public CfmGraphCfm() {
            // InitializeComponent runs first; InitializeScoringRelatedSettings then reads
            // this.Font to derive the track and event fonts.
            InitializeComponent();

            // The light and dark gridline sets come from the shared OlyCFMHistogram settings, so
            // every instance starts with the same gridlines.
            LightLines = OlyCFMHistogram.LightLines;
            DarkLines = OlyCFMHistogram.DarkLines;

            InitializeScoringRelatedSettings();
        }
        #endregion Constructors


        #region Properties
        /// <summary>
        /// Color of the additional gridlines.
        /// </summary>
        [Browsable(true)]
        public Color AdditionalGridlinesColor { get; set; }

        /// <summary>
        /// If true the additional gridlines are drawn.
        /// </summary>
        [Browsable(true)]
        public bool DrawAdditionalGridlines { get; set; }

        /// <summary>
        /// Width of the additional gridlines.
        /// </summary>
        [Browsable(true)]
        public int AdditionalGridlinesWidth {
            get { return additionalGridlinesWidth; }
            set { additionalGridlinesWidth = value; }
        }
        #endregion Properties


        #region GDI Painting

        #region Overrides

        /// <summary>
        /// Respond to the control's SizeChanged event by adjusting the state controller and resetting the track regions.
        /// </summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnSizeChanged(EventArgs e) {
            // After the base handling, the controller is told about the new size, and the cached
            // track layout is dropped.
            base.OnSizeChanged(e);
            if (StateController != null) {
                StateController.AdjustToCfmControlSizeChange();
            }
            // Emptying the list makes its count differ from TrackCount (unless that is zero), so
            // the next SetupTracks call rebuilds the rectangles for the new width and height.
            trackRectangleList.Clear();
        }

        /// <summary>
        /// Draw a vertical strip of histogram bars at a specified x-position.
        /// </summary>
        /// <param name="streamId">The identifier of the stream.</param>
        /// <param name="pe">Object containing all the required information to paint the control.</param>
        /// <param name="idx">The time value index.</param>
        protected override void DrawHistogram(string streamId, PaintEventArgs pe, int idx) {
            // Each strip is drawn by the timeline slice at index idx, for the given stream, onto
            // this control.
            StateController.Data.Timeline.ByIndex[idx].DrawCfm(streamId, pe, this);
        }

        /// <summary>
        /// Called after the control has finished drawing all the data.
        /// </summary>
        /// <param name="pe">Object containing all the required information to paint the control.</param>
        /// <param name="verticalStrip">The region in which to draw, whose left and right edges correspond to the column pixels.</param>
        protected override void DrawAdditionalGridlinesForCfm(PaintEventArgs pe, Rectangle verticalStrip) {
            // Extra gridlines go on first, then the blind-display mask and watermark are drawn
            // over the strip.
            if (DrawAdditionalGridlines) {
                DrawGridLinesAtop(pe, verticalStrip, AdditionalGridlinesColor, AdditionalGridlinesWidth, OlyCFMHistogram.LinesAtop);
            }
            if (BlindaEEGDisplay) {
                // white mask for the whole data 
                DrawBackgroundNoData(pe, verticalStrip);
                // watermark
                DrawWatermark(pe);
            }
        }

        /// <summary>
        /// Gets a test for watermark.
        /// Note: the watermark text should be empty if you don't want to draw the watermark.
        /// </summary>
        /// <returns></returns>
        protected override string GetWatermarkText() {
            // The watermark is chosen by StreamId; an unrecognised id gives an empty base text,
            // but in blind display mode the suffix is still appended, so the result is then " - "
            // followed by the blind-display text.
            string watermark = string.Empty;
            switch (StreamId) {
                case "LeftCfmHistogram":
                    watermark = Properties.Resources.Watermark_CfmLeft;
                    break;
                case "RightCfmHistogram":
                    watermark = Properties.Resources.Watermark_CfmRight;
                    break;
                case "CrossCfmHistogram":
                    watermark = Properties.Resources.Watermark_CfmCross;
                    break;
                default:
                    watermark = string.Empty;
                    break;
            }
            if (BlindaEEGDisplay) {
                watermark += " - " + Properties.Resources.Watermark_BlindDisplay;
            }
            return watermark;

        }

        #endregion Overrides

        #region Scoring

        /// <summary>
        /// Fonts are taken from the control's font family at construction and are not rebuilt
        /// elsewhere in this class. Track names are anchored top-left; event names are centred
        /// horizontally and bottom-aligned within their slice.
        /// </summary>
        void InitializeScoringRelatedSettings() {
            this.trackTextFont = new Font(this.Font.FontFamily, trackTextFontSize, FontStyle.Italic);
            this.trackTextformat.Alignment = StringAlignment.Near;
            this.trackTextformat.LineAlignment = StringAlignment.Near;
            this.eventTextFont = new Font(this.Font.FontFamily, eventTextFontSize);
            this.eventTextformat.Alignment = StringAlignment.Center;
            this.eventTextformat.LineAlignment = StringAlignment.Far;
        }

        #region Channels
        /// <summary>
        /// Registers one channel as shown on this graph for a stream. Null or empty names are
        /// ignored, the stream's list is created on first use, and adding the same channel twice
        /// stores it twice.
        /// </summary>
        public void AddScoringEventStreamChannel(string streamName, string channelName) {
            if (string.IsNullOrEmpty(streamName) || string.IsNullOrEmpty(channelName)) {
                return;
            }

            if (!this.scoringEventStreamChannelList.ContainsKey(streamName)) {
                this.scoringEventStreamChannelList.Add(streamName, new List<string>());
            }

            this.scoringEventStreamChannelList[streamName].Add(channelName);
        }
        
        /// <summary>
        /// Return if specified channels are on this CFM.
        /// </summary>
        /// <param name="streamName"></param>
        /// <param name="channels"></param>
        /// <returns></returns>
        public bool CheckChannels(string streamName, string[] channels) {
            // Null or empty inputs return false. For example, with {"C3", "C4"} registered for the
            // stream and {"O1", "C4"} requested, the loop returns true at "C4".
            if (string.IsNullOrEmpty(streamName) || (channels == null || channels.Length == 0)) {
                return false;
            }

            // An unregistered stream, or a stream with an empty list, falls through to false.
            if (this.scoringEventStreamChannelList.ContainsKey(streamName)) {
                // get specified stream's channel list
                List<string> channelList = this.scoringEventStreamChannelList[streamName];
                if (channelList != null && channelList.Count > 0) {
                    // check each channel
                    foreach (string channel in channels) {
                        if (channelList.Contains(channel)) {
                            // at least one channel in the specified channels is on me
                            return true;
                        }
                    }
                }
            }

            // not found any channel
            return false;
        }

        /// <summary>
        /// Returns a new array copied from the stream's channel list, or null for a null or empty
        /// name.
        /// </summary>
        public string[] GetChannelList(string streamName) {
            if (string.IsNullOrEmpty(streamName)) {
                return null;
            }
            // An unregistered stream triggers Trace.Assert and returns null, so callers are
            // expected to ask only for streams added through AddScoringEventStreamChannel.
            if (!this.scoringEventStreamChannelList.ContainsKey(streamName)
                || this.scoringEventStreamChannelList[streamName]==null) {
                Trace.Assert(false);
                return null;
            }

            return this.scoringEventStreamChannelList[streamName].ToArray();
        }

        #endregion Channels

        #region DataModel Event Related
        /// <summary>
        /// Each time a state controller is assigned, the handlers below are attached to its data
        /// model; nothing is attached when the controller or its data is null.
        /// </summary>
        protected override void OnStateControllerChanged() {
            base.OnStateControllerChanged();

            if (this.StateController != null && this.StateController.Data != null) {
                this.StateController.Data.CaretPositionChangded += new EventHandler<CfmShared.Helpers.CfmTwoParametersEventArgs<int, int>>(DataModel_CaretPositionChanged);
                this.StateController.Data.CompactScoringDisplayChanged += new EventHandler(DataModel_CompactScoringDisplayChanged);
                this.StateController.Data.ScoringModeChanged += new EventHandler(DataModel_ScoringModeChanged);
                this.StateController.Data.ScoringActiveCfmGraphChanged += new EventHandler(DataModel_ScoringActiveCfmGraphChanged);
                this.StateController.Data.ScoringSelectedEventChanged += new EventHandler(DataModel_ScoringSelectedEventChanged);
                this.StateController.Data.ScoringTracksCurrentGroupChanged += new EventHandler(DateModel_ScoringTracksCurrentGroupIndexChanged);
                this.StateController.Data.ScoringTrackMappedStreamChanged += new EventHandler<CfmShared.Helpers.CfmSingleParameterEventArgs<int>>(DataModel_ScoringTrackMappedStreamChanged);
                this.StateController.Data.DiscreteStreamElementCreated += new EventHandler<CfmShared.Helpers.CfmSingleParameterEventArgs<Dictionary<string, object>>>(DataModel_DiscreteStreamElementCreated);
                this.StateController.Data.DiscreteStreamElementChanged += new EventHandler<CfmShared.Helpers.CfmSingleParameterEventArgs<Dictionary<string, object>>>(DataModel_DiscreteStreamElementChanged);
                this.StateController.Data.DiscreteStreamElementDeleted += new EventHandler<CfmShared.Helpers.CfmSingleParameterEventArgs<Dictionary<string, object>>>(DataModel_DiscreteStreamElementDeleted);
            }
        }

        /// <summary>
        /// Hidden controls skip all scoring repaint work in this and the following handlers.
        /// </summary>
        void DataModel_CaretPositionChanged(object sender, EventArgs e) {
            if (!base.Visible) {
                return;
            }
            if (this.StateController.Data == null || this.StateController.Data == null || this.StateController.Data.IsEmpty) {
                return;
            }
            // Only Marking mode reacts to the caret: the mark end follows the caret pixel, so the
            // marked region grows or shrinks as the caret moves.
            if (this.StateController.Data.ScoringMode != ECfmScoringMode.Marking) {
                return;
            }
            // in marking mode, change marking end pixel position as the caret moves
            this.StateController.SetScoringMarkEndPixel(this.StateController.Data.CaretPixelPosition);
            this.Invalidate();
        }

        /// <summary>
        /// Switching between compact and full display changes the track heights, so the layout flag
        /// is set before repainting.
        /// </summary>
        void DataModel_CompactScoringDisplayChanged(object sender, EventArgs e) {
            if (!base.Visible) {
                return;
            }
            this.scoringDisplayChanged = true;
            this.Invalidate();
        }

        void DataModel_ScoringModeChanged(object sender, EventArgs e) {
            if (!base.Visible) {
                return;
            }
            this.scoringDisplayChanged = true;
            this.Invalidate();
        }

        void DataModel_ScoringActiveCfmGraphChanged(object sender, EventArgs e) {
            if (!base.Visible) {
                return;
            }
            this.scoringDisplayChanged = true;
            this.Invalidate();
        }

        /// <summary>
        /// A selection change alters only the outline drawn in DrawTrackEvents, not the layout, so
        /// no rebuild is flagged.
        /// </summary>
        void DataModel_ScoringSelectedEventChanged(object sender, EventArgs e) {
            if (!base.Visible) {
                return;
            }
            this.Invalidate();
        }

        void DateModel_ScoringTracksCurrentGroupIndexChanged(object sender, EventArgs e) {
            if (!base.Visible) {
                return;
            }
            this.scoringDisplayChanged = true;
            this.Invalidate();
        }

        void DataModel_ScoringTrackMappedStreamChanged(object sender, CfmShared.Helpers.CfmSingleParameterEventArgs<int> e) {
            if (!base.Visible) {
                return;
            }
            this.scoringDisplayChanged = true;
            this.Invalidate();
        }

        /// <summary>
        /// Element changes cause a repaint only while scoring is on and when the element belongs to
        /// one of the scoring event streams in CfmScoringEventSettings; the changed and deleted
        /// handlers below follow the same rule.
        /// </summary>
        void DataModel_DiscreteStreamElementCreated(object sender, CfmShared.Helpers.CfmSingleParameterEventArgs<Dictionary<string, object>> e) {
            if (!base.Visible) {
                return;
            }
            if (this.StateController == null || this.StateController.Data == null || this.StateController.Data.ScoringMode == ECfmScoringMode.None) {
                return;
            }
            if (!CfmScoringEventSettings.Default.ContainsScoringEventStream(e.Parameter)) {
                return;
            }

            this.Invalidate();
        }

        void DataModel_DiscreteStreamElementChanged(object sender, CfmShared.Helpers.CfmSingleParameterEventArgs<Dictionary<string, object>> e) {
            if (!base.Visible) {
                return;
            }
            if (this.StateController == null || this.StateController.Data == null || this.StateController.Data.ScoringMode == ECfmScoringMode.None) {
                return;
            }
            if (!CfmScoringEventSettings.Default.ContainsScoringEventStream(e.Parameter)) {
                return;
            }

            this.Invalidate();
        }

        void DataModel_DiscreteStreamElementDeleted(object sender, CfmShared.Helpers.CfmSingleParameterEventArgs<Dictionary<string, object>> e) {
            if (!base.Visible) {
                return;
            }
            if (this.StateController == null || this.StateController.Data == null || this.StateController.Data.ScoringMode == ECfmScoringMode.None) {
                return;
            }
            if (!CfmScoringEventSettings.Default.ContainsScoringEventStream(e.Parameter)) {
                return;
            }

            this.Invalidate();
        }
        #endregion DataModel Event Related

        /// <summary>
        /// A click does nothing without data or in None mode. A click on another track, or on any
        /// track while this graph is not the active one, moves activation here only if the track is
        /// mapped and, in Marking mode, only if it is mapped to a manual event stream. In Editing
        /// mode a valid click then selects the event under the pointer, or clears the selection
        /// when there is none.
        /// </summary>
        protected override void OnMouseClickNoMove(MouseEventArgs e) {
            base.OnMouseClickNoMove(e);

            if (this.StateController == null || this.StateController.Data == null || this.StateController.Data.IsEmpty) {
                return;
            }
            if (StateController.Data.ScoringMode == ECfmScoringMode.None) {
                // you are not allowed to set the active track or event in scoring none mode.
                return;
            }

            bool isValidHit = true;

            // Hit testing uses the layout cached by the last paint and gives -1 when it misses
            // every track or no layout exists yet.
            int hitTrack = this.TrackHitTest(e.Location);
            if (!this.IsActiveGraph() || hitTrack != this.StateController.Data.ScoringActiveTrackIndex) {
                // hit another track
                if (!CfmScoringSettings.Default.IsTrackMapped(hitTrack)) {
                    // disabled track (unmapped track)
                    isValidHit = false;
                } else if (this.StateController.Data.ScoringMode == ECfmScoringMode.Marking && !CfmScoringSettings.Default.IsTrackMappedToManualEventStream(hitTrack)) {
                    // in marking mode and the track has an automated event stream
                    isValidHit = false;
                }

                // The active graph is switched before the track index is set, so the new index
                // belongs to this graph.
                if (isValidHit) {
                    if (!this.IsActiveGraph()) {
                        this.StateController.SetScoringActiveCfmGraph(this);
                    }
                    this.StateController.SetScoringActiveTrackIndex(hitTrack);
                }
            }

            // Clicking the already active track keeps isValidHit true, so in Editing mode it
            // re-selects: for example, a click on empty space in that track sets the selection to
            // null.
            if (isValidHit && this.StateController.Data.ScoringMode == ECfmScoringMode.Editing) {
                CfmDiscreteStreamElementEnvelopeScoringEvent hitEvent = this.EventHitTest(e.Location, hitTrack);
                this.StateController.SetScoringSelectedEvent(hitEvent);
            }

            this.Invalidate();
        }

        /// <summary>
        /// The base class paints the histogram first, so the scoring layer is drawn on top; tracks
        /// come before events so events overlay the track fills.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe) {
            base.OnPaint(pe);

            if (this.StateController == null || this.StateController.Data == null || this.StateController.Data.IsEmpty) {
                return;
            }
            if (StateController.Data.ScoringMode == ECfmScoringMode.None) {
                return;
            }
            if (pe.Graphics.IsClipEmpty) {
                // skip painting for invalid graphics
                return;
            }

            this.DrawTracks(pe);
            this.DrawEvents(pe);
        }

        private void DrawTracks(PaintEventArgs pe) {
            if (this.StateController == null || this.StateController.Data == null || this.StateController.Data.IsEmpty) {
                return;
            }

            // Makes sure the cached rectangles match the current display mode and size; only
            // tracks whose band crosses the clip are redrawn.
            this.SetupTracks();

            for (int trackIndex = 0; trackIndex < this.trackRectangleList.Count; trackIndex++) {
                if (this.trackRectangleList[trackIndex].IntersectsWith(pe.ClipRectangle)) {
                    this.DrawTrack(pe.Graphics, trackIndex, pe.ClipRectangle);
                }
            }
        }

        /// <summary>
        /// Falls back to the full layout when there is no data. The flag is cleared after either
        /// layout runs, so later paints reuse the cache until a handler or a resize forces a
        /// rebuild.
        /// </summary>
        private void SetupTracks() {
            ECfmScoringDisplay cmpScoringDisplay = ECfmScoringDisplay.Full;

            if (this.StateController.Data != null && this.StateController.Data != null && !this.StateController.Data.IsEmpty) {
                cmpScoringDisplay = this.StateController.Data.CompactScoringDisplay;
            }

            if (cmpScoringDisplay == ECfmScoringDisplay.Compact) {
                this.SetupCompactTracks();
            } else {
                this.SetupStandardTracks();
            }

            this.scoringDisplayChanged = false;
        }

        /// <summary>
        /// Splits the height, less a 2-pixel margin at the top and at the bottom, evenly between
        /// tracks. For example, with Height 107 and 4 tracks, totalHeight is 103 and each track is
        /// 25 pixels at y = 2, 27, 52 and 77; the remaining 3 pixels go to the last track, which
        /// ends at 105, that is Height - 2.
        /// </summary>
        private void SetupStandardTracks() {
            int trackCount = CfmScoringSettings.Default.TrackCount;

            // The cache is reused when the count still matches and no layout change is flagged;
            // OnSizeChanged clears the list to force a rebuild.
            if (this.trackRectangleList.Count == trackCount && !this.scoringDisplayChanged) {
                // the track regions have beed initialized already.
                return;
            }

            this.trackRectangleList.Clear();

            // With no tracks the list stays empty, which makes the drawing and hit-test methods
            // skip their work; it also keeps the division below from dividing by zero.
            if (trackCount == 0) {
                return;
            }

            int totalHeight = this.Height - 4;
            int trackHeight = totalHeight / trackCount;
            int trackWidth = this.Width;
            int x = 0;
            int y = 2;

            int trackIndex;
            for (trackIndex = 0; trackIndex < trackCount; trackIndex++) {
                this.trackRectangleList.Add(new Rectangle(x, y, trackWidth, trackHeight));
                y += trackHeight;
            }

            // in case there's any remaining pixels,
            // append to the last track.
            Rectangle rectTrack = this.trackRectangleList[trackCount - 1];
            rectTrack.Height = rectTrack.Height + (totalHeight - trackHeight * trackCount);
            this.trackRectangleList[trackCount - 1] = rectTrack;
        }

        /// <summary>
        /// Uses a fixed 16-pixel height per mapped track starting at y = 2, whatever the control's
        /// height, and 2 pixels for an unmapped track. For example, with 3 tracks where the middle
        /// one is unmapped, the tracks span y 2–18, 18–20 and 20–36.
        /// </summary>
        private void SetupCompactTracks() {
            int trackCount = CfmScoringSettings.Default.TrackCount;

            if (this.trackRectangleList.Count == trackCount && !this.scoringDisplayChanged) {
                // the track regions have beed initialized already.
                return;
            }

            this.trackRectangleList.Clear();

            if (trackCount == 0) {
                return;
            }

            const int trackHeight = 16;
            int trackWidth = this.Width;
            int x = 0;
            int y = 2;

            for (int trackIndex = 0; trackIndex < trackCount; trackIndex++) {
                int actualTrackHeight = trackHeight;
                // The heights depend on the mapping, so a mapping change must flag a rebuild,
                // which DataModel_ScoringTrackMappedStreamChanged does.
                if (!CfmScoringSettings.Default.IsTrackMapped(trackIndex)) {
                    // the disabled track (unmapped track) will be displayed with 2 pixels.
                    actualTrackHeight = 2;
                }
                this.trackRectangleList.Add(new Rectangle(x, y, trackWidth, actualTrackHeight));
                y += actualTrackHeight;
            }
        }

        /// <summary>
        /// Fills only the clipped horizontal part of the track band, since the cached rectangle
        /// spans the full width.
        /// </summary>
        private void DrawTrack(Graphics graphics, int trackIndex, Rectangle clipRectangle) {
            if (graphics == null || trackIndex < 0 || trackIndex >= CfmScoringSettings.Default.TrackCount) {
                return;
            }
            Rectangle trackRectangle = this.trackRectangleList[trackIndex];
            trackRectangle.X = clipRectangle.Left;
            trackRectangle.Width = clipRectangle.Width;

            // brush
            Brush brush = this.trackBrush;
            if (!CfmScoringSettings.Default.IsTrackMapped(trackIndex)) {
                // gray-out for unmapped track
                brush = this.trackBrushDisabled;
            } else {
                if (this.IsActiveTrack(trackIndex)) {
                    brush = this.trackBrushActive;
                }
                if (this.StateController.Data.ScoringMode == ECfmScoringMode.Marking
                    && !CfmScoringSettings.Default.IsTrackMappedToManualEventStream(trackIndex)) {
                    // gray-out for unmapped track
                    brush = this.trackBrushDisabled;
                }
            }
            graphics.FillRectangle(brush, trackRectangle);

            // bottom line
            graphics.DrawLine(this.trackBorderPen,
                new Point(trackRectangle.Left, trackRectangle.Bottom - 1),
                new Point(trackRectangle.Right - 1, trackRectangle.Bottom - 1)
                );

            // track name
            if (this.StateController == null || this.StateController.Data == null || !this.StateController.CurrentState.IsPlaybackState) {
                if (this.trackTextFont != null && this.trackTextformat != null && this.trackTextBrush != null) {
                    graphics.DrawString(CfmScoringSettings.Default.GetTrackDescription(trackIndex), this.trackTextFont,
                        this.trackTextBrush, trackRectangleList[trackIndex], this.trackTextformat);
                }
            }
        }

        /// <summary>
        /// Events are positioned in absolute timeline pixels, so the graphics are shifted by the
        /// leftmost visible pixel x1 = RightmostVisiblePixel - Width + 1. For example, with
        /// RightmostVisiblePixel 999 and Width 400, x1 is 600 and client x 0 shows timeline pixel
        /// 600.
        /// </summary>
        private void DrawEvents(PaintEventArgs pe) {
            if (this.StateController == null || this.StateController.Data == null || this.StateController.Data.IsEmpty) {
                return;
            }
            if (this.trackRectangleList.Count == 0) {
                return;
            }

            GraphicsContainer gstate = pe.Graphics.BeginContainer();
            float x1 = this.StateController.Data.RightmostVisiblePixel - this.Width + 1;
            pe.Graphics.TranslateTransform(-x1, 0);

            Rectangle rectEventClip = pe.ClipRectangle;
            // The clip is moved into timeline pixels the same way to find the first and last
            // slices that need drawing.
            rectEventClip.Offset((int)x1, 0);
            Trace.Assert(rectEventClip.Right > rectEventClip.Left);

            CfmTimelineSliceEnvelope startEnvelope = null;
            CfmTimelineSliceEnvelope endEnvelope = null;

            // A clip lying wholly left of timeline pixel 0 finds no slices; a clip that only
            // starts left of 0 is clamped to slice 0.
            if (rectEventClip.Right > 0) {
                startEnvelope = (rectEventClip.Left >= 0) ? this.StateController.Data.Timeline.ByPixel[rectEventClip.X] : this.StateController.Data.Timeline.ByPixel[0];
                endEnvelope = this.StateController.Data.Timeline.ByPixel[rectEventClip.Right - 1];
            }

            if (startEnvelope == null || endEnvelope == null) {
                return;
            }


            // Track rectangles stay in client coordinates, so they are tested against the
            // untranslated clip.
            for (int trackIndex = 0; trackIndex < this.trackRectangleList.Count; trackIndex++) {
                if (this.trackRectangleList[trackIndex].IntersectsWith(pe.ClipRectangle)) {
                    this.DrawTrackEvents(pe.Graphics, trackIndex, startEnvelope, endEnvelope);
                }
            }

            // marking region
            if (this.StateController.Data.ScoringMode == ECfmScoringMode.Marking) {
                this.DrawMarkingRegion(pe.Graphics);
            }

            // Restores the transform saved by BeginContainer, so later drawing uses client
            // coordinates again.
            pe.Graphics.EndContainer(gstate);
        }

        /// <summary>
        /// Draws the events of the stream mapped to this track that fall between the two slices,
        /// keeping only events on a channel registered for this graph, then outlines the selected
        /// event when it is among them.
        /// </summary>
        private void DrawTrackEvents(Graphics graphics, int trackIndex, CfmTimelineSliceEnvelope startTimeline, CfmTimelineSliceEnvelope endTimeline) {
            if (graphics == null || trackIndex < 0 || trackIndex >= this.trackRectangleList.Count || startTimeline == null || endTimeline == null) {
                return;
            }

            if (this.StateController == null || this.StateController.Data == null || this.StateController.Data.IsEmpty) {
                return;
            }

            string streamId = CfmScoringSettings.Default.GetMappedStreamId(trackIndex);
            if (string.IsNullOrEmpty(streamId)) {
                return;
            }

            CfmDiscreteStreamElementsTimelineContainer eventTimelineContainer = this.StateController.Data.Timeline.DiscreteStreams[streamId];
            if (eventTimelineContainer == null) {
                return;
            }

            List<CfmDiscreteStreamElementEnvelope> eventEnvelopeList = eventTimelineContainer.FindEventsBetweenTimelineSlices(startTimeline, endTimeline,
                delegate(CfmDiscreteStreamElementEnvelope eventEnvelope) {
                    // The filter returns true only for scoring-event envelopes; the cast in the
                    // loop below relies on this.
                    if (eventEnvelope != null && eventEnvelope is CfmDiscreteStreamElementEnvelopeScoringEvent) {
                        // filtering with channel
                        return this.CheckChannels(streamId, (eventEnvelope as CfmDiscreteStreamElementEnvelopeScoringEvent).Data.EventData.Channels);
                    }
                    return false;
                });
            if (eventEnvelopeList == null || eventEnvelopeList.Count == 0) {
                return;
            }

            // draw events.
            for (int eventIndex = eventEnvelopeList.Count - 1; eventIndex >= 0; eventIndex--) {
                CfmDiscreteStreamElementEnvelopeScoringEvent eventEnvelope = eventEnvelopeList[eventIndex] as CfmDiscreteStreamElementEnvelopeScoringEvent;
                if (eventEnvelope != null) {
                    this.DrawEvent(graphics, trackIndex, eventEnvelope);
                }
            }

            // selected event
            if (this.StateController.Data.ScoringMode == ECfmScoringMode.Editing && this.IsActiveTrack(trackIndex)) {
                CfmDiscreteStreamElementEnvelopeScoringEvent selectedEvent = this.StateController.Data.ScoringSelectedEvent;
                if (selectedEvent != null && eventEnvelopeList.Contains(selectedEvent)) {
                    // track rectangle
                    Rectangle eventRectangle = this.trackRectangleList[trackIndex];
                    eventRectangle.X = selectedEvent.StartPixelPosition;
                    eventRectangle.Width = (selectedEvent.EndPixelPosition - selectedEvent.StartPixelPosition) + 1;
                    eventRectangle.Height -= 1;

                    Rectangle selectedEventRectangle = eventRectangle;
                    // GDI+ DrawRectangle covers width + 1 by height + 1 pixels, so one is taken
                    // off each to keep the outline within the event: for start 100 and end 104 the
                    // width is 5, and the outline is drawn with width 4 over pixels 100–104.
                    // Events one pixel wide get a vertical line instead.
                    if (selectedEventRectangle.Width > 1 && selectedEventRectangle.Height > 1) {
                        selectedEventRectangle.Width -= 1;
                        selectedEventRectangle.Height -= 1;
                        // draw a rectangle around the selected event
                        graphics.DrawRectangle(this.selectedEventBorderPen, selectedEventRectangle);
                    } else {
                        graphics.DrawLine(this.selectedEventBorderPen,
                            new Point(selectedEventRectangle.Left, selectedEventRectangle.Top),
                            new Point(selectedEventRectangle.Left, selectedEventRectangle.Bottom - 1));
                    }
                }
            }
        }

        /// <summary>
        /// Fills the event's inclusive pixel span within its track band in the event type's colour
        /// and then adds its name. For example, start 10 and end 12 give X 10 and width 3.
        /// </summary>
        private void DrawEvent(Graphics graphics, int trackIndex, CfmDiscreteStreamElementEnvelopeScoringEvent eventEnvelope) {
            if (graphics == null || trackIndex < 0 || trackIndex >= this.trackRectangleList.Count || eventEnvelope == null) {
                return;
            }

            // pixel positions
            if (this.StateController == null || this.StateController.Data == null || this.StateController.Data.IsEmpty) {
                return;
            }
            int startPixelPosition = eventEnvelope.StartPixelPosition;
            int endPixelPosition = eventEnvelope.EndPixelPosition;
            // Negative or reversed pixel positions are skipped without drawing.
            if (startPixelPosition < 0 || endPixelPosition < 0 || startPixelPosition > endPixelPosition) {
                return;
            }

            // event definition (for color and name)
            ScoringEventDefinition eventDefinition = CfmScoringEventSettings.Default[eventEnvelope.Data.EventData.EventType];
            if (eventDefinition == null) {
                return;
            }

            // rectangle
            Rectangle eventRectangle = this.trackRectangleList[trackIndex];
            eventRectangle.X = startPixelPosition;
            eventRectangle.Width = (endPixelPosition - startPixelPosition) + 1;
            // One pixel is taken off the height so the track's bottom border stays visible.
            eventRectangle.Height -= 1;

            if (eventRectangle.Width <= 0 || eventRectangle.Height <= 0) {
                Trace.Assert(false);
                return;
            }

            // rectangle color
            using (Brush eventBrush = new SolidBrush(Color.FromArgb(alphaEvent, eventDefinition.BackColor))) {
                graphics.FillRectangle(eventBrush, eventRectangle);
            }

            // event text
            Rectangle eventTextRectangle = eventRectangle;
            // The text area is inset by one pixel at the top and the bottom.
            eventTextRectangle.Inflate(0, -1);
            this.DrawEventText(graphics, eventEnvelope, eventTextRectangle);
        }

        /// <summary>
        /// Draws the event name only if it fits the height once wrapped to the rectangle's width,
        /// repeating it across wide events.
        /// </summary>
        private void DrawEventText(Graphics graphics, CfmDiscreteStreamElementEnvelopeScoringEvent eventEnvelope, Rectangle eventRectangle) {
            if (graphics == null || eventEnvelope == null || eventRectangle.Width <= 0 || eventRectangle.Height <= 0) {
                return;
            }

            // event definition (for color and name)
            ScoringEventDefinition eventDefinition = CfmScoringEventSettings.Default[eventEnvelope.Data.EventData.EventType];
            if (eventDefinition == null) {
                return;
            }

            using (Brush eventTextBrush = new SolidBrush(eventDefinition.ForeColor)) {
                if (this.eventTextFont == null && this.eventTextformat == null && eventTextBrush == null) {
                    return;
                }

                // The measurement wraps to the rectangle's width, so a long name can wrap and then
                // fail the height test, leaving the event unlabelled.
                SizeF textSize = graphics.MeasureString(eventDefinition.Name, this.eventTextFont, eventRectangle.Width);
                if (textSize.Height <= eventRectangle.Height) {
                    int actualTextWidth = (int)Math.Ceiling(textSize.Width);
                    // The number of copies is max(1, width / (textWidth × 3)), and each copy gets
                    // an equal slice. For example, width 300 and text width 20 give 5 copies in
                    // 60-pixel slices at offsets 0, 60, …, 240; width 30 gives 30 / 60 = 0, raised
                    // to 1 copy over the whole 30 pixels.
                    int maxEventNameCount = Math.Max(1, eventRectangle.Width / (actualTextWidth * this.eventTextDuplicateFactor));
                    int eventNameLeftAdvance = eventRectangle.Width / maxEventNameCount;
                    for (int eventNameLeftShoulder = 0; eventNameLeftShoulder < maxEventNameCount; eventNameLeftShoulder++) {
                        Rectangle actualEventRectangle = new Rectangle(eventRectangle.Left + (eventNameLeftShoulder * eventNameLeftAdvance),
                            eventRectangle.Y, eventNameLeftAdvance, eventRectangle.Height);
                        graphics.DrawString(eventDefinition.Name, this.eventTextFont, eventTextBrush, actualEventRectangle, this.eventTextformat);
                    }
                }
            }
        }

        /// <summary>
        /// The border band at the mark start is drawn on every graph, so the mark shows on all of
        /// them. The hatched fill appears only on the active graph, in the active track, once an
        /// end pixel exists, and only when that track has a manual event stream.
        /// </summary>
        private void DrawMarkingRegion(Graphics graphics) {
            if (graphics == null) {
                return;
            }
            if (StateController == null || StateController.Data == null || StateController.Data.IsEmpty) {
                return;
            }

            int startPixel = this.StateController.Data.ScoringMarkStartPixel;
            if (startPixel < 0) {
                return;
            }

            this.DrawMarkingRegionBorderLine(graphics, startPixel);

            if (!this.IsActiveGraph()) {
                // if the object is not an active track, stop drawing the rest of the marking region.
                return;
            }

            int endPixel = StateController.Data.ScoringMarkEndPixel;
            if (endPixel < 0) {
                return;
            }

            int currentTrack = StateController.Data.ScoringActiveTrackIndex;
            if (!CfmScoringSettings.Default.IsTrackMappedToManualEventStream(currentTrack)) {
                // automated stream tracks are not subject to markings
                return;
            }

            // The fill starts just past the band on the smaller pixel and stops
            // CaretRectangleShoulder pixels before the larger one. For example, start 100 and end
            // 150 give X = 100 + 2 + 1 = 103 and Width = 150 - CaretRectangleShoulder - 103.
            Rectangle markingRectangle = trackRectangleList[currentTrack];
            markingRectangle.X = Math.Min(startPixel, endPixel) + markingRegionLineShoulderWidth + 1;
            markingRectangle.Width = Math.Max(startPixel, endPixel) - CaretRectangleShoulder - markingRectangle.X;
            // One pixel is taken off the height so the track's bottom border stays visible.
            markingRectangle.Height -= 1;

            graphics.FillRectangle(this.markingRegionBrush, markingRectangle);
        }

        /// <summary>
        /// Draws marking region borders with the speficied pixel.
        /// </summary>
        /// <param name="graphics">Graphics to paint.</param>
        /// <param name="pixelPos">Pixel position of the caret.</param>
        private void DrawMarkingRegionBorderLine(Graphics graphics, int pixelPos) {
            // Nothing is drawn until a layout exists, because the band's height is taken from the
            // first and last cached tracks.
            if (graphics == null || pixelPos < 0 || this.trackRectangleList.Count == 0) {
                return;
            }

            // compute border line
            // top = first track top
            int top = this.trackRectangleList[0].Top;
            // bottom = last track bottom - 1 - 1
            int bottom = this.trackRectangleList[this.trackRectangleList.Count - 1].Bottom - 1 - 1;
            // left = caret pixel - markingRegionLineShoulderWidth
            int left = pixelPos - markingRegionLineShoulderWidth;
            // right = caret pixel + markingRegionLineShoulderWidth
            int right = pixelPos + markingRegionLineShoulderWidth;

            // The band spans pixelPos ± 2 inclusive, for example 98–102 for pixel 100, and a
            // 1-pixel line is drawn down its centre.
            Rectangle borderFillRectangle = new Rectangle(left, top, right - left + 1, bottom - top + 1);
            graphics.FillRectangle(this.markingRegionBorderLineBrush, borderFillRectangle);
            graphics.DrawLine(this.markingRegionBorderLinePen, new Point(pixelPos, top), new Point(pixelPos, bottom));
        }

        /// <summary>
        /// Returns the first cached track rectangle containing the client point, or -1 when none
        /// does or no layout exists yet.
        /// </summary>
        private int TrackHitTest(Point pt) {
            if (this.trackRectangleList.Count == 0) {
                return -1;
            }

            for (int trackIndex = 0; trackIndex < this.trackRectangleList.Count; trackIndex++) {
                if (this.trackRectangleList[trackIndex].Contains(pt)) {
                    return trackIndex;
                }
            }

            return -1;
        }

        /// <summary>
        /// Returns the first scoring event, on this graph's channels, in the clicked track's mapped
        /// stream whose inclusive pixel span holds the click, or null.
        /// </summary>
        private CfmDiscreteStreamElementEnvelopeScoringEvent EventHitTest(Point ptMouse, int hitTrack) {
            // A click exactly at client (0, 0) counts as an empty point and returns null.
            if (ptMouse.IsEmpty || hitTrack < 0 || hitTrack >= this.trackRectangleList.Count) {
                return null;
            }

            // check stream
            if (this.StateController == null || this.StateController.Data == null || this.StateController.Data.IsEmpty) {
                return null;
            }
            string streamId = CfmScoringSettings.Default.GetMappedStreamId(hitTrack);
            if (string.IsNullOrEmpty(streamId)) {
                return null;
            }
            CfmDiscreteStreamElementsTimelineContainer eventTimelineContainer = this.StateController.Data.Timeline.DiscreteStreams[streamId];
            if (eventTimelineContainer == null) {
                return null;
            }

            // check position
            float leftmostPixel = this.StateController.Data.RightmostVisiblePixel - this.Width + 1;
            int pixelPosition = ptMouse.X + (int)leftmostPixel;

            // Points left of the first visible timeline pixel have no events to hit.
            if (pixelPosition < this.StateController.Data.LeftmostVisiblePixel) {
                // no events for the area
                return null;
            }

            CfmTimelineSliceEnvelope timeline = this.StateController.Data.Timeline.ByPixel[pixelPosition];
            List<CfmDiscreteStreamElementEnvelope> eventList =
                eventTimelineContainer.FindEventsBetweenTimelineSlices(timeline, timeline, delegate(CfmDiscreteStreamElementEnvelope eventEnvelope) {
                    if (eventEnvelope != null && eventEnvelope is CfmDiscreteStreamElementEnvelopeScoringEvent) {
                        // filtering with channel
                        return this.CheckChannels(streamId, (eventEnvelope as CfmDiscreteStreamElementEnvelopeScoringEvent).Data.EventData.Channels);
                    }
                    return false;
                });
            if (eventList == null || eventList.Count == 0) {
                return null;
            }

            // The slice lookup can return events close to the click, so each candidate's pixel
            // span is checked again and the first match wins.
            foreach (CfmDiscreteStreamElementEnvelopeScoringEvent eventEnvelope in eventList) {
                if (pixelPosition >= eventEnvelope.StartPixelPosition && pixelPosition <= eventEnvelope.EndPixelPosition) {
                    // hit
                    return eventEnvelope;
                }
            }

            return null;
        }

        /// <summary>
        /// Compares by reference with the model's active graph; callers must make sure
        /// StateController and its Data are not null.
        /// </summary>
        private bool IsActiveGraph() {
            if (ReferenceEquals(this, StateController.Data.ScoringActiveCfmGraph)) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only for the active track index when this graph is also the active graph, so the
        /// same index on another graph does not count.
        /// </summary>
        private bool IsActiveTrack(int trackIndex) {
            if (IsActiveGraph() && trackIndex == StateController.Data.ScoringActiveTrackIndex) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only in Editing mode, on the active track, when the envelope is the same object as
        /// the model's selected event.
        /// </summary>
        private bool IsSelectedEvent(int trackIndex, CfmDiscreteStreamElementEnvelopeScoringEvent eventEnvelope) {
            if (this.StateController.Data.ScoringMode == ECfmScoringMode.Editing && this.IsActiveTrack(trackIndex)
                && ReferenceEquals(eventEnvelope, StateController.Data.ScoringSelectedEvent)) {
                return true;
            }
            return false;
        }
        #endregion Scoring
        #endregion GDI Painting

        /// <summary>
        /// Disposes the designer component container, when one exists, before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
    }
}
