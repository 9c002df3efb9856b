/*
 * Exposes a window of a decimated EEG sample buffer as a fixed-size IList<double>, together with a
 * map from display dot positions to vertical lines for drawing. The constructor turns time offsets
 * into dot counts (seconds × tape speed ÷ dot pitch) to place the window start inside the cached
 * buffer and size the window. It then walks timeline slices from the caret slice onward, recording
 * each slice border (flagged when an NSZ detector event on the matching EEG channel intersects the
 * slice), then 5-second major and 1-second minor gridlines. Indexing is relative to the window
 * start; after Dispose the buffer reference is dropped and the members that check the flag throw
 * ObjectDisposedException.
 */
using CfmShared.Streams;
using NLog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CfmUI.DataModel
{
    public class CfmEegStreamAccessor : IList<double>, IDisposable
    {
        private static readonly Logger log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Maps the CFM channel id passed to the constructor to the EEG channel name searched for
        /// in NSZ detector events; an id not listed here makes the constructor throw
        /// KeyNotFoundException.
        /// </summary>
        private static Dictionary<string, string> cfmToEegEncoder = new Dictionary<string, string>()
        {
            { "LeftCfmHistogram", "LeftEeg" },
            { "RightCfmHistogram", "RightEeg" },
            { "CrossCfmHistogram", "CrossEeg" }
        };

        /// <summary>
        /// Spacing in seconds between gridlines, measured from each slice start rather than from
        /// the requested start.
        /// </summary>
        private const double VERTICAL_GRIDLINE_MAJOR_STEP_SEC = 5;
        private const double VERTICAL_GRIDLINE_MINOR_STEP_SEC = 1;
        /// <summary>
        /// Keys are dot offsets from requestedTimeFrame.Start; each dot holds one line, and the
        /// first one inserted wins, so borders beat majors and majors beat minors.
        /// </summary>
        public Dictionary<int, CfmEegStreamVerticalLine> SliceBorders { get; private set; }
        /// <summary>
        /// The caller's array is stored by reference, so indexer writes change it for every holder.
        /// </summary>
        private double[] internalData;
        private int startPosition;
        private int length;

        private bool disposed = false;
        public CfmEegStreamAccessor(CfmTimelineDataStorage timeline, CfmTimelineSliceEnvelope caretSliceEnvelope, string cfmChannelId, CfmShared.Data.CfmTimeInterval cachedTimeFrame, CfmShared.Data.CfmTimeInterval requestedTimeFrame, double[] decimatedBuffer, double displayDotPitch, int selectedSpeedMmSec, int dataWindowWidth)
        {
            string targetEegChannel = cfmToEegEncoder[cfmChannelId];
            SliceBorders = new Dictionary<int, CfmEegStreamVerticalLine>();
            internalData = decimatedBuffer;
            // Example: cache starts 2 s before the request at 30 mm/s and 0.25 mm pitch gives 2 ×
            // 30 ÷ 0.25 = 240 dots into the buffer.
            startPosition = DotsInPeriod(cachedTimeFrame.Start, requestedTimeFrame.Start, selectedSpeedMmSec, displayDotPitch);
            startPosition = Math.Min(startPosition, decimatedBuffer.Length - 1);

            CfmDiscreteStreamElementsTimelineContainer nszDetectorStorage = null;
            // With no "DetectorNSZ" stream the storage stays null and every border is drawn
            // without the artifact flag.
            timeline.DiscreteStreams.TryGetValue("DetectorNSZ", out nszDetectorStorage);
            // Stops at the end of the list or at the first slice that starts after the requested
            // end.
            for (int i = caretSliceEnvelope.IndexInStudy; i < timeline.ByIndex.Count && timeline.ByIndex[i].Data.TimeFrame.Start <= requestedTimeFrame.End; i++)
            {
                int pos = DotsInPeriod(requestedTimeFrame.Start, timeline.ByIndex[i].Data.TimeFrame.Start, selectedSpeedMmSec, displayDotPitch);
                // When a border already sits on this dot, the whole slice is skipped, including
                // its gridlines.
                if (!SliceBorders.ContainsKey(pos))
                {
                    try
                    {
                        var hasArtifact = false;
                        if (nszDetectorStorage != null)
                        {
                            var nszDetectors = nszDetectorStorage.GetSlicesIntersectingEvents(timeline.ByIndex[i]);
                            // True when any intersecting event whose data root is an NSZ detector
                            // lists the target EEG channel.
                            hasArtifact = (nszDetectors.Find(
                                    (CfmDiscreteStreamElementEnvelope parameter) =>
                                    {
                                        var result = false;
                                        var scoringData = parameter.DataRoot as CfmStreamDetectorNSZ;
                                        if (scoringData != null)
                                        {
                                            // If DetectorData is not CfmScoringEventData this cast
                                            // throws, the catch below logs it, and no border is
                                            // added for the slice.
                                            foreach (var channel in ((CfmShared.Data.CfmScoringEventData)scoringData.DetectorData).Channels)
                                            {
                                                if (channel == targetEegChannel)
                                                {
                                                    result = true;
                                                    break;
                                                }
                                            }
                                        }
                                        return result;
                                    }
                                ) != null);
                        }
                        SliceBorders.Add(pos, new CfmEegStreamVerticalLine(hasArtifact));
                    }
                    catch
                    {
                        log.Error("Error adding vertical grid lines to eeg accessor - 1");
                    }

                    var iterDate = timeline.ByIndex[i].Data.TimeFrame.Start;
                    // Majors start one step after the slice start and stay strictly before both
                    // the slice end and the requested end; a 12 s slice gets majors at 5 s and 10
                    // s.
                    for (iterDate = iterDate.Add(TimeSpan.FromSeconds(VERTICAL_GRIDLINE_MAJOR_STEP_SEC)); iterDate < timeline.ByIndex[i].Data.TimeFrame.End && iterDate < requestedTimeFrame.End; iterDate = iterDate.Add(TimeSpan.FromSeconds(VERTICAL_GRIDLINE_MAJOR_STEP_SEC)))
                    {
                        pos = DotsInPeriod(requestedTimeFrame.Start, iterDate, selectedSpeedMmSec, displayDotPitch);
                        try
                        {
                            if (!SliceBorders.ContainsKey(pos))
                            {
                                SliceBorders.Add(pos, new CfmEegStreamVerticalLine(CfmEegStreamVerticalLine.EVerticalLineType.GridlineMajor));
                            }
                        }
                        catch(Exception e)
                        {
                            log.Error("Error adding vertical grid lines to eeg accessor - 2, <<{0}>>", e.ToString());
                        }
                    }

                    iterDate = timeline.ByIndex[i].Data.TimeFrame.Start;
                    // Minors run every second, but dots already taken by the border or a major are
                    // left alone, so a 12 s slice adds minors at 1–4, 6–9 and 11 s.
                    for (iterDate = iterDate.Add(TimeSpan.FromSeconds(VERTICAL_GRIDLINE_MINOR_STEP_SEC)); iterDate < timeline.ByIndex[i].Data.TimeFrame.End && iterDate < requestedTimeFrame.End; iterDate = iterDate.Add(TimeSpan.FromSeconds(VERTICAL_GRIDLINE_MINOR_STEP_SEC)))
                    {
                        pos = DotsInPeriod(requestedTimeFrame.Start, iterDate, selectedSpeedMmSec, displayDotPitch);
                        try
                        {
                            if (!SliceBorders.ContainsKey(pos))
                            {
                                SliceBorders.Add(pos, new CfmEegStreamVerticalLine(CfmEegStreamVerticalLine.EVerticalLineType.GridlineMinor));
                            }
                        }
                        catch
                        {
                            log.Error("Error adding vertical grid lines to eeg accessor - 3");
                        }
                    }
                }
            }

            // Window length in dots for the requested period, capped by the buffer space remaining
            // after startPosition.
            length = DotsInPeriod(requestedTimeFrame.Period, selectedSpeedMmSec, displayDotPitch);
            // Example: a 10 s request at 30 mm/s and 0.25 mm pitch wants 1200 dots; with only 1000
            // values after startPosition the window holds 1000.
            length = Math.Min(length, internalData.Length - startPosition);
        }

        /// <summary>
        /// Math.Round here rounds halves to even; the result is negative when end precedes start.
        /// Example: 1.5 s at 25 mm/s and 0.3 mm pitch gives 125 dots.
        /// </summary>
        public static int DotsInPeriod(DateTime start, DateTime end, int tapeSpeed, double dotPitch)
        {
            var tmp = (end - start).TotalSeconds * tapeSpeed / dotPitch;
            return (int)Math.Round(tmp);
        }
        public static int DotsInPeriod(TimeSpan period, int tapeSpeed, double dotPitch)
        {
            var tmp = period.TotalSeconds * tapeSpeed / dotPitch;
            return (int)Math.Round(tmp);
        }

        #region IList interface

        /// <summary>
        /// Scans only the window and returns the first match as a window-relative index, or -1;
        /// exact equality means NaN is never found.
        /// </summary>
        public int IndexOf(double item)
        {
            if (disposed)
            {
                throw new ObjectDisposedException("CfmEegStreamAccessor was disposed");
            }

            var res = -1;
            for (int i = 0; i < length; i++)
            {
                if (internalData[startPosition + i] == item)
                {
                    res = i;
                    break;
                }
            }
            return res;
        }

        public void Insert(int index, double item)
        {
            throw new NotSupportedException();
        }

        public void RemoveAt(int index)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Window index 0 maps to internalData[startPosition]; both directions reject indexes
        /// outside 0..length-1.
        /// </summary>
        public double this[int index]
        {
            get
            {
                if (disposed)
                {
                    throw new ObjectDisposedException("CfmEegStreamAccessor was disposed");
                }

                if ((index >= length) || (index < 0))
                {
                    throw new IndexOutOfRangeException();
                }
                return internalData[startPosition + index];
            }
            set
            {
                if (disposed)
                {
                    throw new ObjectDisposedException("CfmEegStreamAccessor was disposed");
                }

                if ((index >= length) || (index < 0))
                {
                    throw new IndexOutOfRangeException();
                }
                internalData[startPosition + index] = value;
            }
        }

        public void Add(double item)
        {
            throw new NotSupportedException();
        }

        public void Clear()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Delegates to IndexOf, so it has the same window-only, exact-equality search.
        /// </summary>
        public bool Contains(double item)
        {
            if (disposed)
            {
                throw new ObjectDisposedException("CfmEegStreamAccessor was disposed");
            }

            var pos = this.IndexOf(item);
            return pos != -1;
        }

        public void CopyTo(double[] array, int arrayIndex)
        {
            if (disposed)
            {
                throw new ObjectDisposedException("CfmEegStreamAccessor was disposed");
            }
            // Stops at the end of the destination array instead of throwing when it is too short.
            for (var i = 0; i < length && arrayIndex + i < array.Length; i++)
            {
                array[arrayIndex + i] = this[i];
            }
        }

        public int Count
        {
            get
            {
                if (disposed)
                {
                    throw new ObjectDisposedException("CfmEegStreamAccessor was disposed");
                }

                return length;
            }
        }

        /// <summary>
        /// Insert, Add, Remove, RemoveAt and Clear all throw NotSupportedException, so the window
        /// size never changes.
        /// </summary>
        public Boolean IsReadOnly
        {
            get
            {
                return true;
            }
        }

        public bool Remove(double item)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// As an iterator method, the disposed check runs on the first MoveNext, not when
        /// GetEnumerator is called.
        /// </summary>
        public IEnumerator<double> GetEnumerator()
        {
            if (disposed)
            {
                throw new ObjectDisposedException("CfmEegStreamAccessor was disposed");
            }

            for (int i = 0; i < length; i++)
            {
                yield return this[i];
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The flag is set on both paths, but only an explicit Dispose clears the buffer reference;
        /// the finalizer path leaves managed fields untouched.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    internalData = null;
                }
            }
            disposed = true;
        }

        /// <summary>
        /// Calls Dispose(false), which only sets the disposed flag.
        /// </summary>
        ~CfmEegStreamAccessor()
        {
            Dispose(false);
        }
        #endregion
    }
}
