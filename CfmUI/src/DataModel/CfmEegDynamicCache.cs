/*
 * Keeps per-channel EEG caches keyed by stream id, plus a fixed-size buffer of live EEG samples.
 * CfmEegDynamicCache seeds three histogram channel caches and creates further ones on the first
 * accessor request. It passes each live frame to all of its caches and remembers the latest
 * interval any of them reports, so EndOfCache can tell where live data ends. PrepareForLiveFrames
 * must run before live frames arrive, and CleanupLiveCache ends that phase. CfmEegLiveDataCache
 * appends samples into a NaN-filled array; when the array would overflow, it drops the older half
 * and moves its start time forward.
 */
using System;
using CfmClient;
using System.Collections.Generic;
using CfmShared.Helpers;
using CfmShared.Data;
using CfmShared.Streams;

namespace CfmUI.DataModel
{
    internal class CfmEegDynamicCache
    {  
        /// <summary>
        /// End of the newest live frame interval; while null, EndOfCache falls back to the
        /// timeline's last slice.
        /// </summary>
        CfmTimeInterval lastAddedFrameInterval = null;

        Dictionary<string, CfmEegChannelCache> channelCaches;
        #region ctor
        public CfmEegDynamicCache(ICfmStudyWrapper dataAccess)
        {
            this.channelCaches = new Dictionary<string, CfmEegChannelCache>();

            // Clear re-adds the same three keys, so both lists must change together.
            string leftKey = "LeftCfmHistogram";
            channelCaches.Add(leftKey, new CfmEegChannelCache(leftKey));
            string crossKey = "CrossCfmHistogram";
            channelCaches.Add(crossKey, new CfmEegChannelCache(crossKey));
            string rigthKey = "RightCfmHistogram";
            channelCaches.Add(rigthKey, new CfmEegChannelCache(rigthKey));
        }
        #endregion
        #region internal functions
        internal CfmEegStreamAccessor GetEegAccessor(ICfmStudyWrapper dataAccess, CfmTimelineDataStorage timeline, CfmTimelineSliceEnvelope caretSliceEnvelope, TimeSpan eegOffset, string cfmChannelId, double displayDotPitch, double lowpassFrequency, bool disableLowpassFilterInLiveCache, bool applyNotchFilter, int lineFrequency, int selectedSpeedMmSec, int dataWindowWidth, bool forceRefresh)
        {
            CfmEegChannelCache cfmEegCache;
            // An unknown channel id gets a cache on its first request; the cache is stored under
            // its CfmStreamId and reused on later calls.
            if (!channelCaches.TryGetValue(cfmChannelId, out cfmEegCache))
            {
                cfmEegCache = new CfmEegChannelCache(cfmChannelId);
                this.channelCaches.Add(cfmEegCache.CfmStreamId, cfmEegCache);
            }
            return cfmEegCache.GetEegAccessor(dataAccess, timeline, caretSliceEnvelope, eegOffset, cfmChannelId, displayDotPitch, lowpassFrequency, disableLowpassFilterInLiveCache, applyNotchFilter, lineFrequency, selectedSpeedMmSec, dataWindowWidth, forceRefresh);
        }

        internal void AddLiveFrame(CfmDataFrame liveFrame, double displayDotPitch)
        {
            CfmTimeInterval frameInterval;
            // Every channel cache receives the frame; when several return an interval, the one
            // enumerated last is kept.
            foreach (var eegCache in this.channelCaches.Values)
            {
                frameInterval = eegCache.AddLiveFrame(liveFrame, displayDotPitch);
                if (frameInterval != null)
                {
                    this.lastAddedFrameInterval = frameInterval;
                }
            }
        }

        internal void Clear()
        {
            // Replacing the whole dictionary drops the caches GetEegAccessor made on demand, so
            // only the three seeded keys come back.
            this.channelCaches = new Dictionary<string, CfmEegChannelCache>();
            GC.Collect();

            string leftKey = "LeftCfmHistogram";
            channelCaches.Add(leftKey, new CfmEegChannelCache(leftKey));
            string crossKey = "CrossCfmHistogram";
            channelCaches.Add(crossKey, new CfmEegChannelCache(crossKey));
            string rigthKey = "RightCfmHistogram";
            channelCaches.Add(rigthKey, new CfmEegChannelCache(rigthKey));
        }

        internal void PrepareForLiveFrames(CfmTimelineDataStorage timeline, double displayDotPitch)
        {
            this.lastAddedFrameInterval = null;
            // Seeds the end marker from the timeline so EndOfCache points at recorded data before
            // the first live frame; it stays null for an empty timeline or one with no last slice.
            if (timeline.ByIndex.Count > 0)
            {
                if (timeline.LastSlice != null)
                {
                    this.lastAddedFrameInterval = timeline.LastSlice.Data.TimeFrame;
                }
            }

            foreach (CfmEegChannelCache eegCache in channelCaches.Values)
            {
                eegCache.PrepareForLiveFrames(timeline, displayDotPitch);
            }
        }

        internal void CleanupLiveCache()
        {
            this.lastAddedFrameInterval = null;
            foreach (CfmEegChannelCache eegCache in channelCaches.Values)
            {
                eegCache.CleanupLiveCache();
            }
        }

        /// <summary>
        /// With no live interval this reads the timeline's last slice directly, so the timeline
        /// must have one or the call throws NullReferenceException.
        /// </summary>
        internal DateTime EndOfCache(CfmTimelineDataStorage Timeline)
        {
            DateTime timelineEndTime;
            if (lastAddedFrameInterval == null)
            {
                timelineEndTime = Timeline.LastSlice.Data.TimeFrame.End;
            }
            else
            {
                timelineEndTime = lastAddedFrameInterval.End;
            }
            return timelineEndTime;
        }
        #endregion
    }

    internal class CfmEegLiveDataCache
    {
        /// <summary>
        /// 200 samples per second for 1200 s gives 240000 slots; KEEP_BOUNDARY is half of that,
        /// 120000 slots or 600 s.
        /// </summary>
        private const int EEG_FREQUENCY = 200;
        private const int TOTAL_CACHE_TIME_SEC = 1200;
        private const int TOTAL_CACHE_LENGTH = EEG_FREQUENCY * TOTAL_CACHE_TIME_SEC;
        private const int KEEP_BOUNDARY = TOTAL_CACHE_LENGTH / 2;

        /// <summary>
        /// Index of the next write, which is also the count of valid samples at the start of
        /// rawBuffer.
        /// </summary>
        int firstEmptySlot;

        public CfmTimeInterval TimeFrame { get; private set; }

        private double[] rawBuffer = new double[TOTAL_CACHE_LENGTH];

        public CfmEegLiveDataCache(DateTime firstIntervalStart, CfmStreamEeg channelItem)
        {
            Reset(firstIntervalStart);
            AddLiveFrame(firstIntervalStart, channelItem);            
        }

        /// <summary>
        /// Shifts cache to the new interval start
        /// </summary>
        private void Reset(DateTime start)
        {
            // An empty cache only needs NaN-filling and a zero-length interval at start; the
            // shifting branch below ignores start.
            if (this.firstEmptySlot == 0)
            {
                for (int i = 0; i < rawBuffer.Length; ++i)
                {
                    rawBuffer[i] = double.NaN;
                }
                this.firstEmptySlot = 0;                
                this.TimeFrame = new CfmTimeInterval(start, TimeSpan.Zero);
                return;
            }
            
            // Keeps the newer half: slots 120000-239999 move to 0-119999 and the upper half
            // becomes NaN. The start time then advances a fixed 600 s, which matches the dropped
            // slots only at 200 samples per second.
            for (int i = 0; i < KEEP_BOUNDARY; ++i)
            {
                rawBuffer[i] = rawBuffer[i + KEEP_BOUNDARY];
            }
            for (int i = KEEP_BOUNDARY; i < rawBuffer.Length; ++i)
            {
                rawBuffer[i] = double.NaN;
            }

            this.firstEmptySlot -= KEEP_BOUNDARY;

            DateTime cacheStartTime = this.TimeFrame.Start;

            this.TimeFrame = new CfmTimeInterval(cacheStartTime.Add(TimeSpan.FromSeconds(TOTAL_CACHE_TIME_SEC / 2)), this.TimeFrame.Period.Subtract(TimeSpan.FromSeconds(TOTAL_CACHE_TIME_SEC / 2)));
        }

        public void AddLiveFrame(DateTime frameTime, CfmStreamEeg channelItem)
        {
            // Because of >=, a frame that would exactly fill the buffer also triggers a shift.
            // Example: 239900 filled plus a 200-sample frame shifts back to 119900, and the write
            // then ends at 120100.
            if (this.firstEmptySlot + channelItem.Count >= this.rawBuffer.Length)
            {
                Reset(frameTime);
            }

            for (int i = 0; i < channelItem.Count; ++i)
            {
                this.rawBuffer[this.firstEmptySlot + i] = channelItem[i];
            }

            // Mutates the current TimeFrame object in place, extending its Period by the frame's
            // BufferInterval.
            this.TimeFrame.Period += channelItem.BufferInterval;
            this.firstEmptySlot += channelItem.Count;
        }

        /// <summary>
        /// Returns the internal array itself, always 240000 long; only the first
        /// GetCurrentBufferLength() entries are samples and the rest are NaN.
        /// </summary>
        public double[] GetCurrentBuffer()
        {
            return this.rawBuffer;
        }

        internal int GetCurrentBufferLength()
        {
            return this.firstEmptySlot;
        }
    }
}
