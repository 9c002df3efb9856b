/*
 * Draws the shared timeline's study markers as labelled bars and turns clicks on those bars into
 * marker selection. Depending on LocationSpecific, the upper strip labels a bar with the marker's
 * name and the lower strip with its start time. Painting walks the slices under the clip
 * rectangle. Each bar is placed once by CalculateMarkerDrawingRectangle, which stacks bars in
 * lines one font-height tall to limit overlap, and the result is cached on the marker envelope.
 * Bars are kept in timeline pixel coordinates. The widest bar seen so far bounds how far left the
 * hit test and the neighbour search look, so clicks only find bars an earlier paint has already
 * placed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CfmShared.Helpers;
using CfmShared.Data;
using NLog;

namespace CfmUI.Graphs
{
    /// <summary>
    /// Represents a graphic control to display events in the CFM workspace
    /// </summary>
    public class CfmGraphMarkers : CfmGraphCfmDriven
    {
        /// <summary>
        /// NLog logger for the class, used to report marker entries that cannot be drawn.
        /// </summary>
        private static readonly Logger log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Container created by InitializeComponent and released in Dispose.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Widest upper-strip bar placed so far; starts at 0 and only grows. It sets how far left
        /// OnMouseClick and the left-neighbour search reach.
        /// </summary>
        private int maximumMarkerWidthTop;
        /// <summary>
        /// The same bound for bars in the lower strip.
        /// </summary>
        private int maximumMarkerWidthBottom;

        /// <summary>
        /// Fires when a study marker is clicked
        /// </summary>
        public event EventHandler<CfmSingleParameterEventArgs<DataModel.CfmDiscreteStreamElementEnvelopeMarker>> MarkerClicked;

        /// <summary>
        /// Gets or sets the image used to draw the event
        /// </summary>
        public Image ItemImageRemote { get; set; }

        /// <summary>
        /// Creates a new event control
        /// </summary>
        public CfmGraphMarkers()
        {
            // Required for Windows.Forms Class Composition Designer support
            InitializeComponent();

            // Both brushes are built from the colors at construction time; the background brush
            // fills each bar before its icon and label are drawn.
            BackgroundBrush = CreateLinearBrush(BackColor, BackStopColor, 255);

            foreBrush = new SolidBrush(ForeColor);
        }

        protected override void DrawStreamClipRect(PaintEventArgs pe, Rectangle clipRectangle)
        {
            // The walk is clamped to the timeline, so it starts no earlier than pixel 0 and stops
            // at PixelWidth.
            int start = Math.Max(clipRectangle.X, 0);
            int end = Math.Min(clipRectangle.Right - 1, StateController.Data.Timeline.PixelWidth);

            int offset = start;
            // The offset advances by each slice's width rather than by one pixel, so a wide slice
            // is handled once, not once per pixel it covers.
            while (offset < end)
            {
                // retrieve the item being drawn
                DataModel.CfmTimelineSliceEnvelope currentEnvelope = StateController.Data.Timeline.ByPixel[offset];

                if (!currentEnvelope.DiscreteStream.IsEmpty("StudyMarkers"))
                    DrawMarkers(pe, offset, currentEnvelope);

                offset += currentEnvelope.Width;
            }
        }

        private void DrawMarkers(PaintEventArgs pe, int offset, DataModel.CfmTimelineSliceEnvelope currentEnvelope)
        {
            // this is where we will draw
            int offsetCaret = currentEnvelope.CorrespondingCaretPosition;
            // Gap in pixels between the icon area and the label text.
            int blankSpaceWidth = 2;

            // Layout reserves ItemImage's width for the icon even when the remote image is drawn;
            // with no ItemImage, the label starts right after the gap.
            int markerImageWidth = ItemImage == null ? 0 : ItemImage.Width;

            var markers = currentEnvelope.DiscreteStream["StudyMarkers"];
            for (int markerId = 0; markerId < markers.Count; markerId++)
            {
                var markerEnvelope = (DataModel.CfmDiscreteStreamElementEnvelopeMarker) markers[markerId];
                // Broken entries are logged and skipped, so the remaining markers of the slice
                // still draw.
                if (markerEnvelope == null || markerEnvelope.Data == null || markerEnvelope.Data.MarkerData == null)
                {
                    log.Error("DrawMarkers, null marker envelope or Data");
                    continue;
                }

                // if we are using a remote mark, use a different image for remote marks.
                Image mi = markerEnvelope.Data.MarkerData.Source == ECfmEventSource.Local
                               ? ItemImage
                               : ItemImageRemote;

                // calculate the width of the items being drawn
                if (LocationSpecific == CfmDrivenLocationSpecific.Upper)
                {
                    Rectangle rectangleTop = markerEnvelope.TopMarkerBarRectangle;
                    // An empty rectangle means the bar has not been placed yet. Placement measures
                    // the label once and caches the bar on the envelope, and later paints reuse
                    // it. If placement returns an empty rectangle, the marker is not drawn and is
                    // tried again on the next paint.
                    if (rectangleTop.IsEmpty)
                    {
                        SizeF sizeName = pe.Graphics.MeasureString(markerEnvelope.Data.MarkerData.Name, Font);

                        // Bar width is the rounded-up text width plus the gap plus the icon: a
                        // 40.3-pixel name with a 16-pixel icon gives 41 + 2 + 16 = 59.
                        int strWidth = ((int) Math.Ceiling(sizeName.Width)) + blankSpaceWidth + markerImageWidth;

                        // The bar starts half an icon left of the slice's caret, so the icon is
                        // centred on it; caret 500 with a 16-pixel icon starts the bar at 492.
                        markerEnvelope.TopMarkerBarRectangle = CalculateMarkerDrawingRectangle(markerEnvelope,
                            offsetCaret - markerImageWidth/2, strWidth, maximumMarkerWidthTop, Font.Height);

                        // Recording the widest bar keeps the leftward searches wide enough to
                        // reach any bar that could cover a given pixel.
                        maximumMarkerWidthTop = Math.Max(maximumMarkerWidthTop, markerEnvelope.TopMarkerBarRectangle.Width);
                    }

                    if (!markerEnvelope.TopMarkerBarRectangle.IsEmpty)
                    {
                        // The background is filled first, so the icon and text sit on a plain bar
                        // rather than on whatever was drawn beneath.
                        pe.Graphics.FillRectangle(BackgroundBrush, markerEnvelope.TopMarkerBarRectangle);

                        if (mi != null)
                            pe.Graphics.DrawImage(mi, markerEnvelope.TopMarkerBarRectangle.Left, markerEnvelope.TopMarkerBarRectangle.Top);

                        // Text starts after the gap and the reserved icon width, level with the
                        // bar's top edge.
                        pe.Graphics.DrawString(((DataModel.CfmDiscreteStreamElementEnvelopeMarker) markers[markerId]).Data.MarkerData.Name,
                            Font, foreBrush,
                            markerEnvelope.TopMarkerBarRectangle.Left + blankSpaceWidth + markerImageWidth,
                            markerEnvelope.TopMarkerBarRectangle.Top);
                    }
                }
                else // lower
                {
                    // The lower strip shows the marker's start time in local short-time format;
                    // the cast throws unless the marker data is a CfmStreamDiscrete.
                    string timeStr = ((CfmStreamDiscrete) markerEnvelope.Data).TimeInterval.Start.ToLocalTime().ToShortTimeString();

                    Rectangle rectangleBottom = markerEnvelope.BottomMarkerBarRectangle;
                    // This is the same lazy placement as the upper strip, but measured on the time
                    // text, with lines counted up from the bottom.
                    if (rectangleBottom.IsEmpty)
                    {
                        SizeF sizeName = pe.Graphics.MeasureString(timeStr, Font);

                        int strWidth = (int) Math.Ceiling(sizeName.Width) + blankSpaceWidth + markerImageWidth;

                        markerEnvelope.BottomMarkerBarRectangle = CalculateMarkerDrawingRectangle(markerEnvelope,
                            offsetCaret - markerImageWidth/2, strWidth, maximumMarkerWidthBottom, Font.Height);

                        maximumMarkerWidthBottom = Math.Max(maximumMarkerWidthBottom,
                            markerEnvelope.BottomMarkerBarRectangle.Width);
                    }

                    if (!markerEnvelope.BottomMarkerBarRectangle.IsEmpty)
                    {
                        pe.Graphics.FillRectangle(BackgroundBrush, markerEnvelope.BottomMarkerBarRectangle);

                        if (mi != null)
                            pe.Graphics.DrawImage(mi, markerEnvelope.BottomMarkerBarRectangle.Left,
                                                  markerEnvelope.BottomMarkerBarRectangle.Top);

                        pe.Graphics.DrawString(timeStr,
                            Font, foreBrush,
                            markerEnvelope.BottomMarkerBarRectangle.Left + blankSpaceWidth + markerImageWidth,
                            markerEnvelope.BottomMarkerBarRectangle.Top);
                    }
                }
            }
        }

        /// <summary>
        /// Raises the MouseClick event
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            // check whether we are clicking within a marker board
            int currentCaretPosition = (int)Math.Round(GetViewportStart());
            // The click's x is shifted by the rounded viewport start into timeline pixels, the
            // space the bars are stored in. A viewport start of 1200.4 and an e.X of 35 give pixel
            // 1235.
            int pixelClicked = e.X + currentCaretPosition;

            // A bar begins near its slice's caret and is no longer than the widest recorded bar,
            // so only slices that far left of the click can own a bar under it.
            int startPixel = pixelClicked - (LocationSpecific == CfmDrivenLocationSpecific.Upper
                                                 ? maximumMarkerWidthTop
                                                 : maximumMarkerWidthBottom);
            Point pointClicked = new Point(pixelClicked, e.Y);

            int offset = Math.Min(pointClicked.X, StateController.Data.Timeline.PixelWidth - 1);
            // Slices are scanned from the click leftward, one slice width at a time, stopping at
            // startPixel or pixel 0.
            while (offset >= Math.Max(startPixel, 0))
            {
                DataModel.CfmTimelineSliceEnvelope currentEnvelope = StateController.Data.Timeline.ByPixel[offset];

                if (!currentEnvelope.DiscreteStream.IsEmpty("StudyMarkers"))
                {
                    var markers = currentEnvelope.DiscreteStream["StudyMarkers"];
                    // Markers are tested last to first because later ones are drawn over earlier
                    // ones, so the topmost bar under the cursor wins.
                    for (int markerId = markers.Count - 1; markerId >= 0; markerId--)
                    {
                        var marker = (DataModel.CfmDiscreteStreamElementEnvelopeMarker) markers[markerId];

                        // Unplaced markers have empty rectangles, which contain no point, so they
                        // cannot be hit.
                        if ((LocationSpecific == CfmDrivenLocationSpecific.Upper && marker.TopMarkerBarRectangle.Contains(pointClicked))
                            || (LocationSpecific == CfmDrivenLocationSpecific.Lower && marker.BottomMarkerBarRectangle.Contains(pointClicked)))
                        {
                            // The event is raised before the selection is set. Returning here
                            // means a click on a bar is never passed to base.OnMouseClick.
                            FireMarkerClickedEvent(marker);
                            StateController.SetSelectedMarker(this, marker);
                            return;
                        }
                    }
                }

                offset -= currentEnvelope.Width;
            }

            // Clicks that hit no bar fall through to the base handling.
            base.OnMouseClick(e);
        }

        private void FireMarkerClickedEvent(DataModel.CfmDiscreteStreamElementEnvelopeMarker marker)
        {
            // The event is raised only when there are subscribers; handlers get the clicked
            // envelope and an empty string as the second argument.
            if (MarkerClicked != null)
                MarkerClicked(this, new CfmSingleParameterEventArgs<DataModel.CfmDiscreteStreamElementEnvelopeMarker>(marker, ""));
        }

        /// <summary>
        /// Picks a one-line-high bar for a marker. Lines already used by other markers of the same
        /// slice are excluded. Each remaining line is charged for overlap with bars of neighbouring
        /// slices, and the line with the most space left wins. Upper lines count down from the top;
        /// lower lines count up from the bottom.
        /// </summary>
        private Rectangle CalculateMarkerDrawingRectangle(DataModel.CfmDiscreteStreamElementEnvelopeMarker markerEnvelope,
            int markerX, int markerWidth, int maximumMarkerWidth, int lineHeight)
        {
            Rectangle result = Rectangle.Empty;

            // every line starts with the full width available
            int lineCount = (int) (Height*1d/lineHeight + 0.1);
            int[] lineSpace = new int[lineCount];
            // Each line starts credited with the full bar width; overlaps below subtract from it,
            // and int.MinValue marks a line as unusable.
            for (int line = 0; line < lineSpace.Length; line++)
                lineSpace[line] = markerWidth;

            // lines already taken by markers of the same slice are not available
            var sliceMarkers = markerEnvelope.CorrespondingSlice.DiscreteStream["StudyMarkers"];
            foreach (DataModel.CfmDiscreteStreamElementEnvelopeMarker marker in sliceMarkers)
            {
                if (LocationSpecific == CfmDrivenLocationSpecific.Upper)
                {
                    if (!marker.TopMarkerBarRectangle.IsEmpty)
                    {
                        int line = (int) Math.Round(marker.TopMarkerBarRectangle.Top*1d/lineHeight);
                        lineSpace[line] = int.MinValue;
                    }
                }
                else
                {
                    if (!marker.BottomMarkerBarRectangle.IsEmpty)
                    {
                        int line = (int) Math.Round(1d*(Height - marker.BottomMarkerBarRectangle.Bottom)/lineHeight);
                        lineSpace[line] = int.MinValue;
                    }
                }
            }

            // if every line is taken, reuse the position of an earlier marker
            bool allLinesTaken = true;
            // As called from DrawMarkers, markerWidth is at least 2, so any line still above zero
            // is free.
            for (int line = 0; line < lineSpace.Length; line++)
            {
                if (lineSpace[line] > 0)
                {
                    allLinesTaken = false;
                    break;
                }
            }

            if (allLinesTaken)
            {
                // When every line is taken, the bar reuses a slice marker's rectangle, chosen by
                // cycling through the lines, and takes this label's width. With 3 lines and 5
                // markers, index 4 % 3 = 1 is reused, and the two bars then overlap.
                var reusedMarker = (DataModel.CfmDiscreteStreamElementEnvelopeMarker) sliceMarkers[(sliceMarkers.Count - 1)%lineCount];
                result = LocationSpecific == CfmDrivenLocationSpecific.Upper
                             ? reusedMarker.TopMarkerBarRectangle
                             : reusedMarker.BottomMarkerBarRectangle;
                result.Width = markerWidth;
                return result;
            }

            // collect the markers on the left and right that may overlap with us
            Rectangle markerRectangle = new Rectangle(markerX, 0, markerWidth, Height);

            var leftMarkers = new List<DataModel.CfmDiscreteStreamElementEnvelopeMarker>();
            // Left neighbours come from slices up to the widest bar's width before this slice, the
            // only ones whose bars can reach into this column.
            GetIntersectMarkerList(
                Math.Max(markerEnvelope.CorrespondingSlice.CorrespondingCaretPosition - maximumMarkerWidth, 0),
                markerEnvelope.CorrespondingSlice.CorrespondingCaretPosition,
                markerRectangle, ref leftMarkers);

            var rightMarkers = new List<DataModel.CfmDiscreteStreamElementEnvelopeMarker>();
            // Right neighbours come from slices just past this slice up to the bar's right end,
            // clamped to the last timeline pixel.
            GetIntersectMarkerList(
                markerEnvelope.CorrespondingSlice.CorrespondingCaretPosition + markerEnvelope.CorrespondingSlice.Width,
                Math.Min(markerX + markerWidth, StateController.Data.Timeline.PixelWidth - 1),
                markerRectangle, ref rightMarkers);

            // pick the line that leaves the most free space
            int bestSpace = int.MinValue;
            for (int line = 0; line < lineSpace.Length; line++)
            {
                if (lineSpace[line] <= 0)
                    continue;

                // Upper lines run down from y 0; lower lines run up from the bottom edge.
                Rectangle lineRectangle = LocationSpecific == CfmDrivenLocationSpecific.Upper
                                              ? new Rectangle(markerX, line*lineHeight, markerWidth, lineHeight)
                                              : new Rectangle(markerX, Height - (line + 1)*lineHeight, markerWidth, lineHeight);

                foreach (DataModel.CfmDiscreteStreamElementEnvelopeMarker leftMarker in leftMarkers)
                {
                    if (LocationSpecific == CfmDrivenLocationSpecific.Upper)
                    {
                        if (lineRectangle.IntersectsWith(leftMarker.TopMarkerBarRectangle))
                            lineSpace[line] -= leftMarker.TopMarkerBarRectangle.Right - lineRectangle.Left;
                    }
                    else if (lineRectangle.IntersectsWith(leftMarker.BottomMarkerBarRectangle))
                        lineSpace[line] -= leftMarker.BottomMarkerBarRectangle.Right - lineRectangle.Left;
                }

                foreach (DataModel.CfmDiscreteStreamElementEnvelopeMarker rightMarker in rightMarkers)
                {
                    if (LocationSpecific == CfmDrivenLocationSpecific.Upper)
                    {
                        if (lineRectangle.IntersectsWith(rightMarker.TopMarkerBarRectangle))
                            lineSpace[line] -= lineRectangle.Right - rightMarker.TopMarkerBarRectangle.Left;
                    }
                    else if (lineRectangle.IntersectsWith(rightMarker.BottomMarkerBarRectangle))
                        lineSpace[line] -= lineRectangle.Right - rightMarker.BottomMarkerBarRectangle.Left;
                }

                // The strict comparison keeps the lowest-numbered line on ties. Because bestSpace
                // starts at int.MinValue, a free line is still taken when overlap leaves it at
                // zero or below, so a bar is placed whenever any line was free.
                if (lineSpace[line] > bestSpace)
                {
                    bestSpace = lineSpace[line];
                    result = lineRectangle;
                }
            }

            return result;
        }

        /// <summary>
        /// Appends each marker of the current strip whose bar intersects testRectangle, walking
        /// slices from startPixel up to but not including endPixel, one slice width at a time.
        /// </summary>
        private void GetIntersectMarkerList(int startPixel, int endPixel, Rectangle testRectangle,
            ref List<DataModel.CfmDiscreteStreamElementEnvelopeMarker> markerList)
        {
            int offset = startPixel;
            while (offset < endPixel)
            {
                DataModel.CfmTimelineSliceEnvelope currentEnvelope = StateController.Data.Timeline.ByPixel[offset];

                if (!currentEnvelope.DiscreteStream.IsEmpty("StudyMarkers"))
                {
                    var markers = currentEnvelope.DiscreteStream["StudyMarkers"];
                    foreach (DataModel.CfmDiscreteStreamElementEnvelopeMarker marker in markers)
                    {
                        if ((LocationSpecific == CfmDrivenLocationSpecific.Upper && marker.TopMarkerBarRectangle.IntersectsWith(testRectangle))
                            || (LocationSpecific == CfmDrivenLocationSpecific.Lower && marker.BottomMarkerBarRectangle.IntersectsWith(testRectangle)))
                        {
                            markerList.Add(marker);
                        }
                    }
                }

                offset += currentEnvelope.Width;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container before the base class disposes.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
