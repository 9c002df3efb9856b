using System;
using System.Collections.Generic;
using System.Drawing;
using CfmShared.Data;
using CfmShared.Streams;
using NLog;

namespace CfmUI.DataModel
{
    /// <summary>
    /// Keeps three views of the same envelopes: by append order, by pixel column and by start time.
    /// AppendSlice is the only method that fills them, and Clear empties all three together.
    /// </summary>
    public class CfmTimelineDataStorage
    {
        private readonly CfmUIDataModel dataModel;

        private static readonly Logger log = LogManager.GetCurrentClassLogger();

        private CfmTimelineSliceEnvelope lastAppendedEnvelope;

        /// <summary>
        /// The list position of every envelope equals its IndexInStudy, because the index is taken
        /// from the list count just before the add. The IBI loops index this list by IndexInStudy
        /// and depend on that match.
        /// </summary>
        private readonly List<CfmTimelineSliceEnvelope> byIndex = new List<CfmTimelineSliceEnvelope>(CfmTimelineDataStorage.LISTS_CAPACITY);
        /// <summary>
        /// Holds one entry per pixel column, so an envelope of width 31 appears 31 times in a row.
        /// The count of this list is PixelWidth, which is also the next envelope's PixelPosition.
        /// </summary>
        private readonly List<CfmTimelineSliceEnvelope> byPixel = new List<CfmTimelineSliceEnvelope>(CfmTimelineDataStorage.LISTS_CAPACITY);
        /// <summary>
        /// Several slices can share a start time, so each key maps to a list. The first entry in
        /// the list is the one used for IBI lookups.
        /// </summary>
        private readonly SortedList<DateTime, List<CfmTimelineSliceEnvelope>> byTime = new SortedList<DateTime, List<CfmTimelineSliceEnvelope>>(CfmTimelineDataStorage.LISTS_CAPACITY);
        /// <summary>
        /// Holds discrete items that arrived before the slice they belong to. Every AppendSlice
        /// retries them and drops the ones that now find a slice.
        /// </summary>
        private readonly List<CfmStreamDiscrete> forwardDiscreteItems = new List<CfmStreamDiscrete>();

        /// <summary>
        /// The keys must match the StreamId of incoming items, because an unknown id throws in
        /// RegisterDiscreteStream. The cast in each factory assumes that the stream id matches the
        /// element type.
        /// </summary>
        private readonly Dictionary<string, CfmDiscreteStreamElementsTimelineContainer> discreteStreams = new Dictionary<string, CfmDiscreteStreamElementsTimelineContainer>
            {
                {"StudyMarkers", new CfmDiscreteStreamElementsTimelineContainer("StudyMarkers", (timeline, element, correspondingSlice) => new CfmDiscreteStreamElementEnvelopeMarker((CfmStreamMarkers)element, correspondingSlice))},
                {"StudySnapshots", new CfmDiscreteStreamElementsTimelineContainer("StudySnapshots", (timeline, element, correspondingSlice) => new CfmDiscreteStreamElementEnvelopeSnapshot((CfmStreamSnapshots)element, correspondingSlice))},
                {"DetectorIBI", new CfmDiscreteStreamElementsTimelineContainer("DetectorIBI", (timeline, element, correspondingSlice) => new CfmDiscreteStreamElementEnvelopeDetectorIBI((CfmStreamDetectorIBI)element, correspondingSlice, timeline))},
                {"DetectorNSZ", new CfmDiscreteStreamElementsTimelineContainer("DetectorNSZ", (timeline, element, correspondingSlice) => new CfmDiscreteStreamElementEnvelopeDetectorNSZ((CfmStreamDetectorNSZ)element, correspondingSlice, timeline))},
                {"CompoundBPC", new CfmDiscreteStreamElementsTimelineContainer("CompoundBPC", (timeline, element, correspondingSlice) => new CfmDiscreteStreamElementEnvelopeCompoundBPC((CfmStreamCompoundBPC)element, correspondingSlice, timeline))},
                {"Manual_BPC", new CfmDiscreteStreamElementsTimelineContainer("Manual_BPC", (timeline, element, correspondingSlice) => new CfmDiscreteStreamElementEnvelopeScoringEvent((CfmStreamScoringEvent)element, correspondingSlice, timeline))},
                {"Manual_Seizure", new CfmDiscreteStreamElementsTimelineContainer("Manual_Seizure", (timeline, element, correspondingSlice) => new CfmDiscreteStreamElementEnvelopeScoringEvent((CfmStreamScoringEvent)element, correspondingSlice, timeline))},
                {"ExportRegion", new CfmDiscreteStreamElementsTimelineContainer("ExportRegion", (timeline, element, correspondingSlice) => new CfmDiscreteStreamElementEnvelopeScoringEvent((CfmStreamScoringEvent)element, correspondingSlice, timeline))}
            };
        #region constructor
        public CfmTimelineDataStorage(CfmUIDataModel dataModel)
        {
            this.dataModel = dataModel;
        }
        #endregion

        /// <summary>
        /// With 262144 preallocated entries, the three lists do not need to grow during long
        /// recordings.
        /// </summary>
        private const int LISTS_CAPACITY = 262144;

        /// <summary>
        /// Returns true if the given discrete stream item was associated with a CFM slice, false if no slice could be
        /// associated. The latter typically means that the studyTime applies to a yet-unavailable CFM slice
        /// </summary>
        internal bool RegisterDiscreteStream(CfmStreamDiscrete streamBuffer)
        {
            return RegisterDiscreteStream(streamBuffer, true);
        }

        /// <summary>
        /// Returns true if the given discrete stream item was associated with a CFM slice, false if no slice could be
        /// associated. The latter typically means that the studyTime applies to a yet-unavailable CFM slice
        /// </summary>
        internal bool RegisterDiscreteStream(CfmStreamDiscrete streamBuffer, bool addToQueue)
        {
            var associated = false;
            CfmDiscreteStreamElementsTimelineContainer container;
            if (discreteStreams.TryGetValue(streamBuffer.StreamId, out container))
            {
                // When addToQueue is false, a null queue is passed, so an item that still finds no
                // slice is not queued a second time during the retry in AppendSlice.
                associated = container.AddBuffer(this, streamBuffer, addToQueue ? forwardDiscreteItems : null);
            }
            else
            {
                throw new ApplicationException("Trying to register discrete stream item of unknown type");
            }
            return associated;
        }

        internal void UnregisterDiscreteStream(CfmStream streamBuffer)
        {
            discreteStreams[streamBuffer.StreamId].RemoveBuffer(this, streamBuffer);
        }

        /// <summary>
        /// Returns count of processed Impedance slices. May return 0 even in case slice is valid but no associated CFM slices were found
        /// </summary>
        public int RegisterImpedance(CfmImpedanceSlice impedance)
        {
            var processedCount = 0;

            List<CfmTimelineSliceEnvelope> slicesAtTheTime;
            // The lookup uses an exact key. An impedance frame whose start differs from every
            // slice start is only logged and gets no slice.
            if (byTime.TryGetValue(impedance.TimeFrame.Start, out slicesAtTheTime))
            {
                var slices = new List<CfmTimelineSliceEnvelope>();
                foreach (var slice in slicesAtTheTime)
                {
                    slices.Add(slice);
                    slice.Impedance = impedance;
                    // The result keeps only the value from the last slice at that time, not a sum
                    // over the slices.
                    processedCount = this.CalculateIBITrending(slice);
                }
            }
            else
                log.Debug("Could not associate impedance slice for " + impedance.TimeFrame.Start.ToString() + " with any of CFM slices");

            return processedCount;
        }

        public void RegisterIBIEvent(CfmStreamDetectorIBI ibievent)
        {
            List<CfmTimelineSliceEnvelope> slicesAtTheTime;
            // An event that starts inside a frame is tried against its aligned frame first. If
            // that fails, it is tried against the previous aligned frame, and if both fail it is
            // dropped.
            if (!byTime.TryGetValue(CfmWellKnownData.GetAlignedFrameStart(ibievent.TimeInterval.Start), out slicesAtTheTime))
            {
                if (!byTime.TryGetValue(CfmWellKnownData.GetPreviousAlignedFrameStart(ibievent.TimeInterval.Start), out slicesAtTheTime))
                {
                    log.Debug("Could not associate IBI event for " + ibievent.TimeInterval.Start.ToString() + " with any of CFM slices");
                    return;
                }
            }

            var slice = slicesAtTheTime[0];
            if (slice.IBITrending == null)
                slice.IBITrending = new CfmIBITrending();
            var val = slice.IBITrending;

            // Marks the slice where the burst starts as Switch and counts the burst there only.
            val.SliceType = IBISLICETYPE.Switch;
            val.BurstsCount++;

            if (slice.Data.TimeFrame.End < ibievent.TimeInterval.End)
            {
                // The burst is spread over later slices by index. Each later slice that ends
                // before the burst ends is marked Active but not counted again.
                for (var i = slice.IndexInStudy + 1; i < byIndex.Count &&
                    byIndex[i].Data.TimeFrame.End < ibievent.TimeInterval.End; i++)
                {
                    if (byIndex[i].IBITrending == null)
                        byIndex[i].IBITrending = new CfmIBITrending();

                    byIndex[i].IBITrending.SliceType = IBISLICETYPE.Active;
                }
            }
        }

        /// <summary>
        /// Returns count of processed IBI slices. May return 0 even in case slice is valid but no associated CFM slices were found.
        /// </summary>
        public int CalculateIBITrending(CfmTimelineSliceEnvelope envelope)
        {
            if (envelope.IBITrending == null)
                envelope.IBITrending = new CfmIBITrending();

            //1. Look for a CFM slice with the appropriate timestamp
            List<CfmTimelineSliceEnvelope> slicesAtTheTime;
            var tmpDateTime = CfmWellKnownData.GetIBIAlignedWindowStart(envelope.Data.TimeFrame.Start);
            var found = false;
            // Walks forward frame by frame from the IBI window start until a stored slice is
            // found. It only leaves the loop on a match, so if no slice exists at or after the
            // window start, this loop never ends.
            while (true)
            {
                if (byTime.TryGetValue(CfmWellKnownData.GetAlignedFrameStart(tmpDateTime), out slicesAtTheTime))
                {
                    found = true;
                    break;
                }
                else
                    tmpDateTime = CfmWellKnownData.GetNextFrameStart(tmpDateTime);
            }
            if (!found)
            {
                log.Debug("Could not associate the slice for " + tmpDateTime.ToString() + " with any of CFM slices (IBI)");
                return 0;
            }
            if (slicesAtTheTime == null)
            {
                log.Debug("slicesAtTheTime is null");
                return 0;
            }

            //2. If found, sum the bursts from there up to the given slice.
            var trengingBurstsCount = 0;
            var previousEnvelope = slicesAtTheTime[0];
            // Sums the bursts in the window up to the envelope itself, excluding the envelope's
            // own count. A FirstAfterGap slice resets the sum, so bursts recorded before a gap are
            // not carried across it.
            for (var i = previousEnvelope.IndexInStudy; i < envelope.IndexInStudy; i++)
            {
                if (byIndex[i] is CfmTimelineSliceEnvelopeFirstAfterGap)
                    trengingBurstsCount = 0;

                if (byIndex[i].IBITrending != null)
                    trengingBurstsCount += byIndex[i].IBITrending.BurstsCount;
            }

            // The burst count is doubled to give the trend value. For example, 3 bursts in the
            // window give a trend value of 6.
            envelope.IBITrending.TrendingValue = trengingBurstsCount * 2;

            return envelope.IBITrending.TrendingValue;
        }

        /// <summary>
        /// Appends a new slice to the collection of slices in a study
        /// </summary>
        /// <param name="slice">A newly-available piece of data for any 
        /// discrete timeline.</param>
        /// 
        /// IMPORTANT: this method requires exculsive lock over control canvas resource i.e. requires that no other event/thread is allowed to
        /// create another Graphics object from same canvas.
        /// 
        /// WIN API version note: this method is effectively unsafe on wich2k and XP/2k3 since Graphics objects are created from WM_GETTEXT
        /// message handlers that employ "lock (DeviceContext)" and that means Graphics objects can be created in parallel potentially firing an
        /// m_GdipGraphics uninitialized error
        public void AppendSlice(CfmTimelineSlice slice, Graphics controlCanvas)
        {
            // PixelWidth is read before the pixel entries are added, so it gives the new
            // envelope's left edge. For example, after one 31-pixel first slice, the next envelope
            // starts at 31.
            CfmTimelineSliceEnvelope container = null;

            //First, create an envelope object that wraps the slice based on
            //certain conditions.
            if (byIndex.Count == 0)
            {
                //If this is the first slice in the study in general, wrap it
                //with a CfmTimelineSliceEnvelopeFirstInStudy.
                container = new CfmTimelineSliceEnvelopeFirstInStudy(slice, PixelWidth, byIndex.Count, controlCanvas);
            }
            else
            {
                //Otherwise, if it's the first slice after a (possibly empty) gap, wrap it with a 
                //CFMTimelineSliceEnvelopeFirstAfterGap.
                if (slice.IsFirstSlice)
                    container = new CfmTimelineSliceEnvelopeFirstAfterGap(slice, PixelWidth, byIndex.Count, controlCanvas);
                else
                    //Otherwise, just a regular slice.
                    container = new CfmTimelineSliceEnvelopeRegular(slice, PixelWidth, byIndex.Count, controlCanvas);
            }

            //Store by "Index"
            byIndex.Add(container);

            //Store by "PixelPosition". First create the appropriate amount of
            //pixels.
            var i = 0;
            for (; i < container.Width; i++)
            {
                //Then, if the width is greater than 1, add more copies of the container.
                byPixel.Add(container);
            }

            //Store by "StudyTime"
            if (lastAppendedEnvelope != null)
            {
                try
                {
                    // Only consecutive slices with the same start share a key. A repeated start
                    // that is not consecutive makes SortedList.Add throw, and that throw is only
                    // logged, so that slice is not indexed by time.
                    if (lastAppendedEnvelope.Data.TimeFrame.Start == container.Data.TimeFrame.Start)
                    {
                        byTime[lastAppendedEnvelope.Data.TimeFrame.Start].Add(container);
                    }
                    else
                    {
                        var lst = new List<CfmTimelineSliceEnvelope>();
                        lst.Add(container);
                        byTime.Add(container.Data.TimeFrame.Start, lst);
                    }
                }
                catch (Exception e)
                {
                    log.ErrorException("EXCEPTION:\r\n", e);
                }
            }
            else
            {
                var lst = new List<CfmTimelineSliceEnvelope>();
                lst.Add(container);
                byTime.Add(container.Data.TimeFrame.Start, lst);
            }
            lastAppendedEnvelope = container;

            var toRemove = new List<CfmStreamDiscrete>();
            //Additional logic to accomodate for forward discrete item events indexed to aligned window fit CFM slice start stamps
            foreach (var item in forwardDiscreteItems)
            {
                // Retried here because the new slice may be the one these earlier items were
                // waiting for. Matches are collected first and removed afterwards, since the list
                // cannot change during the foreach.
                if (RegisterDiscreteStream(item, false))
                {
                    toRemove.Add(item);
                    log.Error(
                                                    "Associating  forward discrete item (" + item.StreamId + ") event for " +
                                                    item.TimeInterval.Start.ToString() + " with new CFM slices.");
                }
            }

            foreach (var service in toRemove)
                forwardDiscreteItems.Remove(service);
        }

        /// <summary>
        /// Indicates the (logical) amount of "pixels", or units of horizontal
        /// size, that the timeline currently encompasses. For example, if the
        /// first slice is Thursday, Sep. 11 2007, 12:00:00.00 PM, and the
        /// last slice is Thursday, Sep. 11 2007, 12:59:59.99 PM, then the "time
        /// span" of this timeline is from 12:00 PM - 01:00 PM, and its size in
        /// pixels is 60 minutes, multiplied by the amount of seconds in a minute,
        /// multiplied by the size of the spacing between central times (a.k.a.
        /// the window increments), the product of which represents the size of
        /// the entire timeline.
        /// </summary>
        public int PixelWidth
        {
            get
            {
                return byPixel.Count;
            }
        }

        /// <summary>
        /// Clears all content.
        /// </summary>
        public void Clear()
        {
            byIndex.Clear();
            byPixel.Clear();
            byTime.Clear();
            forwardDiscreteItems.Clear();
            foreach (var dataContainers in discreteStreams.Values)
                dataContainers.Clear();
            lastAppendedEnvelope = null;
            // A forced collection after releasing the large per-slice buffers.
            GC.Collect();
        }

        /// <summary>
        /// Returns the higher available slice envelope, since the envelopes are stored by a "by index" key.
        /// </summary>
        public CfmTimelineSliceEnvelope LastSlice
        {
            get
            {
                if (byIndex.Count > 0)
                {
                    return byIndex[byIndex.Count - 1];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The slice envelopes in the order they were appended.
        /// </summary>
        public List<CfmTimelineSliceEnvelope> ByIndex
        {
            get
            {
                return this.byIndex;
            }
        }

        public List<CfmTimelineSliceEnvelope> ByPixel
        {
            get
            {
                return this.byPixel;
            }
        }

        public SortedList<DateTime, List<CfmTimelineSliceEnvelope>> ByTime
        {
            get
            {
                return this.byTime;
            }
        }

        public Dictionary<string, CfmDiscreteStreamElementsTimelineContainer> DiscreteStreams
        {
            get
            {
                return discreteStreams;
            }
        }
    }
}
