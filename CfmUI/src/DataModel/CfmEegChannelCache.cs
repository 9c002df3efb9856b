using System;
using CfmClient;
using CfmIpp;
using CfmShared.Data;
using CfmShared.Streams;
using CfmUI.DataModel;
using NLog;



namespace CfmUI.DataModel
{
    /// <summary>
    /// A data cache used for one eeg channel display.
    /// </summary>
    internal class CfmEegChannelCache
    {
        /// <summary>
        /// Sample rate in Hz handed to the resampler for every EEG stream.
        /// </summary>
        private const double EEG_STREAM_FREQUENCY = 200;

        /// <summary>
        /// Width of the empty margin kept beside data so that a gap is drawn, and the largest
        /// spacing at which a neighbour slice still extends the load.
        /// </summary>
        private readonly TimeSpan GAP_FILLING_LENGTH = TimeSpan.FromSeconds(30); // Sec

        internal string CfmStreamId { get; private set; }

        public CfmEegChannelCache(string cfmStreamId)
        {
            this.CfmStreamId = cfmStreamId;
        }

        /// <summary>
        /// подновляет кэш (если необходимо) для отображения дорожки, содержащей слайс каретки и 
        /// возвращает акцессор к кэшу
        /// </summary>
        /// <param name="eegOffset">
        /// Оффсет, с которым нужно отображать Eeg записи относительно каретки
        /// </param>
        internal CfmEegStreamAccessor GetEegAccessor(
            ICfmStudyWrapper dataAccess, CfmTimelineDataStorage timeline, CfmTimelineSliceEnvelope caretSliceEnvelope, 
            TimeSpan eegOffset, string cfmChannelId, double displayDotPitch, double lowpassFrequency, bool disableLowpassFilterInLiveCache, 
            bool applyNotchFilter, int lineFrequency, int selectedSpeedMmSec, int dataWindowWidth, bool forceRefresh)
        {
            CfmEegStreamAccessor eegAccessor = null;
            if (caretSliceEnvelope != null )
            {
                DateTime requestedAlignedStart = caretSliceEnvelope.Data.TimeFrame.Start + eegOffset;
                // Seconds visible: window pixels times dot pitch gives length, divided by tape
                // speed in mm/s. Example: 1000 × 0.25 / 25 = 10 s.
                double requestedTimeFramePeriod = dataWindowWidth * displayDotPitch / selectedSpeedMmSec;
                CfmTimeInterval requestedTimeFrame = new CfmTimeInterval(requestedAlignedStart, TimeSpan.FromSeconds(requestedTimeFramePeriod));

                // Refill on first use, on a tape speed change, when the request leaves the cached
                // range, or when forced.
                if (cachedTimeFrame == null || currentDecimationTapeSpeed != selectedSpeedMmSec ||
                    requestedTimeFrame.Start < cachedTimeFrame.Start || requestedTimeFrame.End > cachedTimeFrame.End ||
                    forceRefresh)
                {
                    RefillCache(dataAccess, timeline, caretSliceEnvelope, requestedTimeFrame, selectedSpeedMmSec, displayDotPitch, lowpassFrequency, disableLowpassFilterInLiveCache, applyNotchFilter, lineFrequency);
                }
                eegAccessor = new CfmEegStreamAccessor(timeline, caretSliceEnvelope, cfmChannelId, cachedTimeFrame, requestedTimeFrame, decimatedBuffer, displayDotPitch, selectedSpeedMmSec, dataWindowWidth);
            }
            return eegAccessor;
        }

        private double[] decimatedBuffer;
        private int? currentDecimationTapeSpeed = null;

        private CfmTimeInterval cachedTimeFrame = null;

        private void RefillCache(ICfmStudyWrapper dataAccess, CfmTimelineDataStorage timeline, CfmTimelineSliceEnvelope caretSliceEnvelope,
            CfmTimeInterval requestedTimeFrame, int selectedSpeedMmSec, double dotPitch, double lowpassFrequency, bool disableLowpassFilterInLiveCache,
            bool applyNotchFilter, int lineFrequency)
        {
            if (decimatedBuffer == null)
            {
                // Выделяем максимально необходимый объем буфера для декимированной записи
                int bufferLength = CfmEegStreamAccessor.DotsInPeriod(TimeSpan.FromMinutes(30), 60, dotPitch);
                decimatedBuffer = new double[bufferLength];
            }

            // Чистим старые значения в буфере - нужно для корректного поведения в случае перепрыгивания неперекрывающихся кэшей - отображения гэпов
            for (int i = 0; i < decimatedBuffer.Length; i++)
            {
                decimatedBuffer[i] = Double.NaN;
            }

            currentDecimationTapeSpeed = selectedSpeedMmSec;

            // Live data serves only requests starting at or after its first frame; earlier ranges
            // come from storage.
            if (liveDataCache != null && requestedTimeFrame.Start >= liveDataCache.TimeFrame.Start)
            {
                RefillFromLiveData(timeline, caretSliceEnvelope, requestedTimeFrame, selectedSpeedMmSec, dotPitch, disableLowpassFilterInLiveCache ? 0 : lowpassFrequency, applyNotchFilter, lineFrequency);
            }
            else
            {
                RefillFromPersistence(dataAccess, timeline, caretSliceEnvelope, requestedTimeFrame, selectedSpeedMmSec, dotPitch, lowpassFrequency, applyNotchFilter, lineFrequency);
            }        
        }

        /// <summary>
        /// Обновляет кэш из хранилища записи.
        /// </summary>
        private void RefillFromPersistence(ICfmStudyWrapper dataAccess, CfmTimelineDataStorage timeline, CfmTimelineSliceEnvelope caretSliceEnvelope,
            CfmTimeInterval requestedTimeFrame, int selectedTapeSpeed, double dotPitch, double lowpassFrequency, bool applyNotchFilter, int lineFrequency)
        {
            // Временной отрезок, в пределах которого необходимо перерисовать кэш
            CfmTimeInterval fillingBufferTimeFrame = CalculateDeserializationFrame(timeline, caretSliceEnvelope, requestedTimeFrame);
            if (fillingBufferTimeFrame != null)
            {
                // Загружаем данные из хранилища в кэш
                CfmDataFrame[] dataFrames = dataAccess.GetStudyDataForTimeFrame(GetEegStreamName(CfmStreamId), fillingBufferTimeFrame);

                // "Хвост" к записи добавляется рисовательным слоем, поэтому в кэш попадают только записи, реально пересекающиеся с интересующим интервалом

                if (dataFrames != null && dataFrames.Length > 0)
                {
                    // Оставляем только фреймы, пересекающиеся с интервалом загрузки.
                    System.Collections.Generic.List<CfmDataFrame> filteredFrames = new System.Collections.Generic.List<CfmDataFrame>();
                    for (int i = 0; i < dataFrames.Length; i++)
                    {
                        CfmDataFrame df = dataFrames[i];
                        DateTime start = df.FrameTime;
                        // Frame end = frame time plus this stream's buffer length.
                        DateTime end = df.FrameTime + df[GetEegStreamName(CfmStreamId)].BufferInterval;
                        // Frames that only touch an edge are kept, since the comparisons are
                        // strict.
                        if (end < fillingBufferTimeFrame.Start || start > fillingBufferTimeFrame.End)
                        {
                            // Фрейм не пересекается с интервалом записи, его влияние в расчет не принимаем.
                        }
                        else
                        {
                            filteredFrames.Add(df);
                        }
                    }
                    dataFrames = filteredFrames.ToArray();

                    if (dataFrames.Length > 0)
                    {
                        DateTime firstFrameTime = dataFrames[0].FrameTime;
                        CfmDataFrame lastFrame = dataFrames[dataFrames.Length - 1];
                        DateTime lastFrameEndTime = lastFrame.FrameTime + lastFrame[GetEegStreamName(CfmStreamId)].BufferInterval;

                        // A margin of GAP_FILLING_LENGTH is added only on a side where data begins
                        // after or ends before the request, so that side draws as gap.
                        DateTime gapLeftMargin = firstFrameTime > requestedTimeFrame.Start ? firstFrameTime.Subtract(GAP_FILLING_LENGTH) : firstFrameTime;
                        DateTime gapRightMargin = lastFrameEndTime < requestedTimeFrame.End ? lastFrameEndTime.Add(GAP_FILLING_LENGTH) : lastFrameEndTime;

                        cachedTimeFrame = new CfmTimeInterval(gapLeftMargin, gapRightMargin - gapLeftMargin);

                        FillBuffer(cachedTimeFrame, decimatedBuffer, selectedTapeSpeed, dotPitch, lowpassFrequency, applyNotchFilter, lineFrequency, dataFrames);

                        return; // Cache refilled
                    }
                }
            }

            // Если мы дошли до сюда - нет данных или нет записи ни на каком из слайдов
            cachedTimeFrame = new CfmTimeInterval(requestedTimeFrame.Start, requestedTimeFrame.Period);
        }


        /// <summary>
        /// Определяет отрезок (часть или весь) записи, пересекающийся с запрошенным временным отрезком, для обновления кэша
        /// </summary>
        /// <param name="requestedTimeFrame">Временной отрезок, в рамках которого запрашивается загрузка записи.</param>
        private CfmTimeInterval CalculateDeserializationFrame(CfmTimelineDataStorage timeline, CfmTimelineSliceEnvelope caretSliceEnvelope, CfmTimeInterval requestedTimeFrame)
        {
            int caretSliceIndex = caretSliceEnvelope.IndexInStudy;

            // Расчитываем отрезок на который можно расширить границы TimeFrame для обеспечения корректного отображения переключения слайдов
            int extensionSliceIndexLeft = caretSliceIndex - 1;
            int extensionSliceIndexRight = caretSliceIndex + 1;

            bool leftEdge = extensionSliceIndexLeft < 0;
            bool rightEdge = extensionSliceIndexRight >= timeline.ByIndex.Count;
            bool leftGap = caretSliceEnvelope.Data.IsFirstSlice;
            // A next slice that starts a new recording part is a gap, the same as having no next
            // slice.
            bool rightGap = rightEdge || timeline.ByIndex[extensionSliceIndexRight].Data.IsFirstSlice;

            // Flags packed as decimal digits: left edge 1000, left gap 100, right gap 10, right
            // edge 1. Example: first slice, last in timeline, gives 1111.
            int mode = (leftEdge ? 1000 : 0) + (leftGap ? 100 : 0) + (rightGap ? 10 : 0) + (rightEdge ? 1 : 0);
            switch (mode)
            {
                case 0: // 0000 - no gaps, no edges
                    // Ничего не делаем - все как было расcчитано вначале
                    break;

                case 1: // 0001 - right extension on the edge
                    // При расширении считаем что visible extension всегда меньше половины от длины слайса, 
                    // т.е. требуемое расширение перекрывает не более одного слайда справа от каретки и столько же слева
                    extensionSliceIndexRight = caretSliceIndex;
                    break;

                case 10: // 0010 - right saved extension
                    // A neighbour further than GAP_FILLING_LENGTH away is not loaded; that side
                    // will show as gap.
                    if (timeline.ByIndex[extensionSliceIndexRight].Data.TimeFrame.Start - caretSliceEnvelope.Data.TimeFrame.End <= GAP_FILLING_LENGTH)
                    {
                        // Полный расчет мотивирован - extension при записи не экранируется сегментом гэпа
                    }
                    else
                    {
                        // Расширение справа экранировано гэпом - расширение не производим
                        extensionSliceIndexRight = caretSliceIndex;
                    }
                    break;

                case 11: // 0011 - right gap
                    extensionSliceIndexRight = caretSliceIndex;
                    break;


                case 100: // 0100 - left saved extension
                    if (caretSliceEnvelope.Data.TimeFrame.Start - timeline.ByIndex[extensionSliceIndexLeft].Data.TimeFrame.End <= GAP_FILLING_LENGTH)
                    {
                        // Полный расчет мотивирован - extension при записи не экранируется сегментом гэпа
                    }
                    else
                    {
                        // Расширение слева экранировано гэпом - расширение не производим
                        extensionSliceIndexLeft = caretSliceIndex;
                    }
                    break;

                case 101: // 0101 - left saved, right on the edge
                    extensionSliceIndexRight = caretSliceIndex;

                    if (caretSliceEnvelope.Data.TimeFrame.Start - timeline.ByIndex[extensionSliceIndexLeft].Data.TimeFrame.End <= GAP_FILLING_LENGTH)
                    {
                        // Полный расчет мотивирован - extension при записи не экранируется сегментом гэпа
                    }
                    else
                    {
                        // Расширение слева экранировано гэпом - расширение не производим
                        extensionSliceIndexLeft = caretSliceIndex;
                    }
                    break;

                case 110: // 0110 - left saved, right saved extension
                    if (caretSliceEnvelope.Data.TimeFrame.Start - timeline.ByIndex[extensionSliceIndexLeft].Data.TimeFrame.End <= GAP_FILLING_LENGTH)
                    {
                        // Полный расчет мотивирован - extension при записи не экранируется сегментом гэпа
                    }
                    else
                    {
                        // Расширение слева экранировано гэпом - расширение не производим
                        extensionSliceIndexLeft = caretSliceIndex;
                    }

                    if (timeline.ByIndex[extensionSliceIndexRight].Data.TimeFrame.Start - caretSliceEnvelope.Data.TimeFrame.End <= GAP_FILLING_LENGTH)
                    {
                        // Полный расчет мотивирован - extension при записи не экранируется сегментом гэпа
                    }
                    else
                    {
                        // Расширение справа экранировано гэпом - расширение не производим
                        extensionSliceIndexRight = caretSliceIndex;
                    }
                    break;

                case 111: // 0111 - left saved, right gap
                    extensionSliceIndexLeft = caretSliceIndex;
                    extensionSliceIndexRight = caretSliceIndex;
                    break;


                case 1000: // 1000 - extension at left edge
                    // Combinations in the 1000 range without the left gap flag throw.
                    throw new ApplicationException("Prohibited conditions combination 1000 during cache access");
                case 1001: // 1001 - extension at left edge
                    throw new ApplicationException("Prohibited conditions combination 1001 during cache access");
                case 1010: // 1010 - extension at left edge, right saved extension
                    throw new ApplicationException("Prohibited conditions combination 1010 during cache access");


                case 1011: // 1011 - extension at left edge, right gap
                    throw new ApplicationException("Prohibited conditions combination 0111 during cache access");
                case 1100: // 1100 - extension at left edge, right edge
                    extensionSliceIndexLeft = caretSliceIndex;
                    break;
                case 1110: // 1110 - extension at left edge, right saved extension
                    extensionSliceIndexLeft = caretSliceIndex;

                    if (timeline.ByIndex[extensionSliceIndexRight].Data.TimeFrame.Start - caretSliceEnvelope.Data.TimeFrame.End <= GAP_FILLING_LENGTH)
                    {
                        // Полный расчет мотивирован - extension при записи не экранируется сегментом гэпа
                    }
                    else
                    {
                        // Расширение справа экранировано гэпом - расширение не производим
                        extensionSliceIndexRight = caretSliceIndex;
                    }
                    break;
                case 1101: // 1101 - right gap, left edge
                    extensionSliceIndexLeft = caretSliceIndex;
                    extensionSliceIndexRight = caretSliceIndex;
                    break;
                case 1111: // 1111 - all edges, gaps, extensions
                    extensionSliceIndexLeft = caretSliceIndex;
                    extensionSliceIndexRight = caretSliceIndex;
                    break;
            }

            bool visibleExtensionPresent = false;
            // No stream data on any slice in the range means nothing to load and a null result.
            for (int i = extensionSliceIndexLeft; i <= extensionSliceIndexRight; i++)
            {
                if (timeline.ByIndex[i].Data[CfmStreamId] != null)
                {
                    visibleExtensionPresent = true;
                    break;
                }
            }

            if (!visibleExtensionPresent)
            {
                return null;
            }

            // The load window spans from the start of the left slice to the end of the right
            // slice.
            DateTime fillingBufferTimeframeAlignedStart = timeline.ByIndex[extensionSliceIndexLeft].Data.TimeFrame.Start;
            DateTime fillingBufferTimeframeAlignedEnd = timeline.ByIndex[extensionSliceIndexRight].Data.TimeFrame.End;
            TimeSpan fillingBufferTimeframePeriod = fillingBufferTimeframeAlignedEnd - fillingBufferTimeframeAlignedStart;

            CfmTimeInterval extensionFrameTimeframe = new CfmTimeInterval(fillingBufferTimeframeAlignedStart, fillingBufferTimeframePeriod);

            return extensionFrameTimeframe;
        }

        /// <summary>
        /// Заполняет буфер данными из фреймов записи, загруженных из хранилища.
        /// </summary>
        private void FillBuffer(CfmTimeInterval cached, double[] bufferToFill, int selectedTapeSpeed, double dotPitch, double lowpassFrequency, bool applyNotchFilter, int lineFrequency, CfmDataFrame[] sourceFrames)
        {
            foreach (CfmDataFrame df in sourceFrames)
            {
                CfmStreamEeg stream = (CfmStreamEeg)df[GetEegStreamName(CfmStreamId)];
                if (stream.Count > 0) // Избегаем ошибки побочного действия в случае если в потоке отсутствуют сэмплы.
                {
                    try
                    {
                        double[] decimatedData = CfmIppWrapper.Resample(stream.GetInternalData<double>(), stream.GetInternalData<double>().Length, selectedTapeSpeed, dotPitch, EEG_STREAM_FREQUENCY, lowpassFrequency, applyNotchFilter, lineFrequency);

                        // Offset in dots from the cache start; the loop below does not
                        // bounds-check it against the buffer.
                        int destinationOffset = CfmEegStreamAccessor.DotsInPeriod(cached.Start, df.FrameTime, selectedTapeSpeed, dotPitch);

                        for (int i = 0; i < decimatedData.Length; i++)
                        {
                            bufferToFill[destinationOffset + i] = decimatedData[i];
                        }
                    }
                    catch
                    {
                        log.Error("Exception thrown during filling eeg cache buffer");
                    }
                }
            }
        }


        /// <summary>
        /// Заполняет буфер кэша с начала из сырого буфера данных.
        /// Предназначен для случаев обработки данных реального времени.
        /// </summary>
        /// <param name="actualSourceLength">Число действительных сэмплов в sourceBuffer</param>
        private void FillBuffer(CfmTimeInterval cached, double[] bufferToFill, int selectedTapeSpeed, double dotPitch, double lowpassFrequency, bool applyNotchFilter, int lineFrequency, double[] sourceBuffer, int actualSourceLength)
        {
            if (sourceBuffer.Length > 0) // Избегаем ошибки побочного действия в случае если в потоке отсутствуют сэмплы.
            {
                try
                {
                    double[] decimatedData = CfmIppWrapper.Resample(sourceBuffer, actualSourceLength, selectedTapeSpeed, dotPitch, EEG_STREAM_FREQUENCY, lowpassFrequency, applyNotchFilter, lineFrequency);

                    for (int i = 0; i < decimatedData.Length; i++)
                    {
                        // Live data always fills from index 0 of the buffer.
                        bufferToFill[i] = decimatedData[i];
                    }
                }
                catch
                {
                    log.Error("Exception thrown during filling eeg cache buffer");
                }
            }
        }

        /// <summary>
        /// Maps a histogram stream id to its EEG stream; any other id maps to CrossEeg.
        /// </summary>
        private string GetEegStreamName(string p)
        {
            switch (p)
            {
                case "LeftCfmHistogram":
                    return "LeftEeg";
                case "RightCfmHistogram":
                    return "RightEeg";
                default:
                    return "CrossEeg";

            }
        }

        private CfmEegLiveDataCache liveDataCache;

        /// <summary>
        /// Arguments are unused; it only drops any live cache, so the next frame starts a new one.
        /// </summary>
        internal void PrepareForLiveFrames(CfmTimelineDataStorage timeline, double displayDotPitch)
        {
            liveDataCache = null;
        }

        internal void CleanupLiveCache()
        {
            liveDataCache = null;
        }

        private void RefillFromLiveData(CfmTimelineDataStorage timeline, CfmTimelineSliceEnvelope caretSliceEnvelope, CfmTimeInterval requestedTimeFrame, int selectedTapeSpeed, double dotPitch, double lowpassFrequency, bool applyNotchFilter, int lineFrequency)
        {
            // Fills using the old cachedTimeFrame, then sets it to the live frame range, so the
            // two steps need their order.
            FillBuffer(cachedTimeFrame, decimatedBuffer, selectedTapeSpeed, dotPitch, lowpassFrequency, applyNotchFilter, lineFrequency, liveDataCache.GetCurrentBuffer(), liveDataCache.GetCurrentBufferLength());
            cachedTimeFrame = new CfmTimeInterval(liveDataCache.TimeFrame.Start, liveDataCache.TimeFrame.Period);
        }

        internal CfmTimeInterval AddLiveFrame(CfmDataFrame liveFrame, double displayDotPitch)
        {
            CfmTimeInterval insertedTimeFrame = null;
            CfmStreamEeg eegStream = (CfmStreamEeg)liveFrame[GetEegStreamName(CfmStreamId)];
            if (eegStream != null)
            {
                TimeSpan duration = eegStream.BufferInterval;

                if (liveDataCache == null)
                {
                    // The first frame builds the cache, which takes in its samples.
                    liveDataCache = new CfmEegLiveDataCache(liveFrame.FrameTime, eegStream);
                }
                else
                liveDataCache.AddLiveFrame(liveFrame.FrameTime, eegStream);

                // Returns null when the frame lacks this channel's EEG stream.
                insertedTimeFrame = new CfmTimeInterval(liveFrame.FrameTime, duration);
            }

            return insertedTimeFrame;
        }

        #region auxilary
        static readonly NLog.Logger log = NLog.LogManager.GetCurrentClassLogger();
        #endregion auxilary
    }
}
