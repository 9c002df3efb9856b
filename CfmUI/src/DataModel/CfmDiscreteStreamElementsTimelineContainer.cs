/*
 * Indexes the discrete events of one stream across the whole timeline by slice index. AddBuffer
 * resolves each buffer to a slice, by its TimelineSliceId or by aligned start time, and wraps it
 * through the supplied EnvelopeCreator. It records the envelope in three places kept in step: the
 * Guid map, the slice's own DiscreteStream list and the dataItems group for that slice index;
 * ProcessBufferRemoval undoes all three. The FindEventIndex* methods return positions within
 * dataItems, not slice indices, and the range and intersection queries index dataItems.Values with
 * those positions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using CfmShared.Data;

namespace CfmUI.DataModel
{
    /// <summary>
    /// Добавлен для Hr, анализ всех Discrete-элементов выполняется на всём протяжении шкалы таймлайна
    /// после обновления данных таймлайна.
    /// </summary>
    public class CfmDiscreteStreamElementsTimelineContainer
    {
        /// <summary>
        /// Filter used by range queries; returning false skips the event.
        /// </summary>
        public delegate bool CheckEvent(CfmDiscreteStreamElementEnvelope eventEnvelope);

        /// <summary>
        /// Key under which this container's envelopes are stored in each slice's DiscreteStream
        /// container.
        /// </summary>
        public readonly string StreamId;

        public delegate CfmDiscreteStreamElementEnvelope EnvelopeCreator(CfmTimelineDataStorage timeline, CfmStreamDiscrete element, CfmTimelineSliceEnvelope correspondingSlice);
        /// <summary>
        /// Called once per newly added buffer to build its envelope; the concrete envelope type is
        /// decided by the delegate passed in.
        /// </summary>
        private EnvelopeCreator envelopeCreator;

        /// <summary>
        /// События, сгруппированные по индексу слайса; внутри слайса
        /// упорядочены по времени начала.
        /// Может быть пустой.
        /// </summary>
        SortedList<int, List<CfmDiscreteStreamElementEnvelope>> dataItems = new SortedList<int, List<CfmDiscreteStreamElementEnvelope>>();
        /// <summary>
        /// Храним Guid всех загруженных событий, для того чтобы не добавлять их повторно.
        /// </summary>
        Dictionary<Guid, CfmDiscreteStreamElementEnvelope> existingItemGuids = new Dictionary<Guid, CfmDiscreteStreamElementEnvelope>();

        public CfmDiscreteStreamElementsTimelineContainer(string streamId, EnvelopeCreator envelopeCreator)
        {
            this.StreamId = streamId;
            this.envelopeCreator = envelopeCreator;
        }

        /// <returns>true, если элемент добавлен или обновлён</returns>
        public bool AddBuffer(CfmTimelineDataStorage timeline, CfmStreamDiscrete buffer, List<CfmStreamDiscrete> forwardDiscreteItems)
        {
            bool addedOrUpdated = false;
            // A known Guid only refreshes the existing envelope's data; its slice and its position
            // in dataItems stay as they were, even if the new start time would order it
            // differently.
            if (existingItemGuids.ContainsKey(buffer.Guid))
            {
                existingItemGuids[buffer.Guid].ResetDataRoot(buffer);
                addedOrUpdated = true;
            }
            else
            {
                // Null means no slice could be resolved (an id past the timeline end, or no slice
                // at the aligned time); the buffer is then not added and the result is false.
                CfmTimelineSliceEnvelope correspondingSlice = FindCorrespondingSlice(timeline, buffer, forwardDiscreteItems);
                if (correspondingSlice != null)
                {
                    AddDiscreteStreamElementToTimeline(timeline, buffer, correspondingSlice);
                    addedOrUpdated = true;
                }
            }

            return addedOrUpdated;
        }

        /// <summary>
        /// Преобразует элемент в Envelope с заданным слайсом.
        /// </summary>
        void AddDiscreteStreamElementToTimeline(CfmTimelineDataStorage timeline, CfmStreamDiscrete buffer, CfmTimelineSliceEnvelope correspondingSlice)
        {
            /// Преобразуем элемент буфера в Envelope.
            CfmDiscreteStreamElementEnvelope dataElement = envelopeCreator(timeline, buffer, correspondingSlice);
            /// Регистрируем элемент и добавляем его в слайс.
            existingItemGuids.Add(dataElement.Guid, dataElement);
            // Dictionary.Add above throws ArgumentException if the envelope's Guid is already
            // registered; the slice indexer creates this stream's list on first use.
            correspondingSlice.DiscreteStream[StreamId].Add(dataElement);
            List<CfmDiscreteStreamElementEnvelope> eventsAtSlice;
            // A dataItems group is created here on the first event of a slice, so keys exist only
            // for slices that received events.
            if (!dataItems.TryGetValue(correspondingSlice.IndexInStudy, out eventsAtSlice))
            {
                eventsAtSlice = new List<CfmDiscreteStreamElementEnvelope>();
                dataItems.Add(correspondingSlice.IndexInStudy, eventsAtSlice);
            }
            // Вставляем элемент с сохранением сортировки по моменту начала
            // внутри слайса.
            bool localDataItemInserted = false;
            for (int i = 0; i < eventsAtSlice.Count; i++)
            {
                // Strict < places the new element after existing ones with the same start.
                // Example: starts 10, 20, 20, 30 and a new 20 → inserted at index 3, before 30.
                if (dataElement.DataRoot.StartTime < eventsAtSlice[i].DataRoot.StartTime)
                {
                    eventsAtSlice.Insert(i, dataElement);
                    localDataItemInserted = true;
                    break;
                }
            }
            // No later start was found, or the group was just created empty: append at the end.
            if (!localDataItemInserted)
            {
                eventsAtSlice.Add(dataElement);
            }
        }

        CfmTimelineSliceEnvelope FindCorrespondingSlice(CfmTimelineDataStorage timeline, CfmStreamDiscrete buffer, List<CfmStreamDiscrete> forwardDiscreteItems)
        {
            CfmTimelineSliceEnvelope correspondingSlice = null;
            // -1 and int.MaxValue mean the slice must be found by time; any other id is used as a
            // direct index into timeline.ByIndex.
            if (buffer.TimelineSliceId != -1 &&
                buffer.TimelineSliceId != int.MaxValue)
            {
                // Ids past the last slice are logged and yield null, so the caller skips the
                // buffer.
                if (buffer.TimelineSliceId > timeline.ByIndex.Count - 1)
                {
                    log.Warn("The corresponding slice id of a discrete element is above timeline limit. Ignoring");
                }
                else
                {
                    correspondingSlice = timeline.ByIndex[buffer.TimelineSliceId];
                }
            }
            else
            {
                List<CfmTimelineSliceEnvelope> corrSliceItem;
                // ByTime is keyed by aligned frame start, so the event's start is aligned the same
                // way before the lookup; one key can map to several slices.
                if (!timeline.ByTime.TryGetValue(CfmShared.Data.CfmWellKnownData.GetAlignedFrameStart(buffer.TimeInterval.Start), out corrSliceItem))
                {
                    // Unmatched buffers are collected in forwardDiscreteItems when the caller
                    // passes a list; with null they are only logged.
                    if (forwardDiscreteItems != null)
                    {
                        forwardDiscreteItems.Add(buffer);
                    }
                    log.Error("Could not associate (" + buffer.StreamId + ") event for " + buffer.TimeInterval.Start.ToString() + " with any of CFM slices. Adding to looking forward cache");
                }
                else
                {
                    // При TimelineSliceId равном -1 берём первый слайс с этим временем,
                    // иначе последний.
                    correspondingSlice = buffer.TimelineSliceId == -1 ?
                        corrSliceItem[0] : corrSliceItem[corrSliceItem.Count - 1];
                }
            }

            return correspondingSlice;
        }

        /// <summary>
        /// Returns the internal SortedList itself, not a copy; changes made through it bypass the
        /// Guid map and the slices' lists.
        /// </summary>
        public SortedList<int, List<CfmDiscreteStreamElementEnvelope>> GetSortedByItemId()
        {
            return dataItems;
        }

        /// <summary>
        /// Flattens the groups into a new list ordered by slice index, then by start time within
        /// each slice.
        /// </summary>
        public List<CfmDiscreteStreamElementEnvelope> GetSequential()
        {
            List<CfmDiscreteStreamElementEnvelope> result = new List<CfmDiscreteStreamElementEnvelope>();
            foreach (List<CfmDiscreteStreamElementEnvelope> element in dataItems.Values)
            {
                foreach (CfmDiscreteStreamElementEnvelope envelope in element)
                {
                    result.Add(envelope);
                }
            }
            return result;
        }

        /// <summary>
        /// Resets only this container's two indexes; the slices' DiscreteStream lists are not
        /// touched here.
        /// </summary>
        public void Clear()
        {
            dataItems.Clear();
            existingItemGuids.Clear();
        }
        #region RemoveRelatedStuff

        /// <summary>
        /// Null arguments throw ArgumentNullException; an empty buffer is a no-op; a stream that is
        /// not CfmStreamDiscrete fails the cast with InvalidCastException.
        /// </summary>
        public void RemoveBuffer(CfmTimelineDataStorage timeline, CfmShared.Data.CfmStream buffer)
        {
            if (timeline == null || buffer == null)
            {
                throw new ArgumentNullException();
            }

            if (buffer.Count == 0)
            {
                return;
            }
            ProcessBufferRemoval(timeline, (CfmStreamDiscrete)buffer);
        }

        public void ProcessBufferRemoval(CfmTimelineDataStorage timeline, CfmStreamDiscrete buffer)
        {
            List<CfmDiscreteStreamElementEnvelope> eventsAtSlice = null;
            CfmTimelineSliceEnvelope correspondingSlice = null;
            // The slice is found only through TimelineSliceId; -1, int.MaxValue or any id past the
            // timeline end logs an error and leaves all three indexes unchanged.
            if (buffer.TimelineSliceId >= 0 && timeline.ByIndex.Count > buffer.TimelineSliceId)
            {
                correspondingSlice = timeline.ByIndex[buffer.TimelineSliceId];
            }
            if (correspondingSlice == null)
            {
                log.Error("ProcessBufferRemoval, can't find correspondingSlice for {0}.", buffer.ToString());
                return;
            }

            // Предполагается, что события одного типа останутся на том запрошенном слайде,
            // на котором они были зафиксированы локально и не подвергнутся переносу системой
            // к следующему, в тот случай, если процедура детектирования в этом событии
            // сработает неожиданно позже чем в том слайде, на котором событие было создано.
            bool elementInList = false;
            // Going through the indexer creates an empty list for the stream if none existed; only
            // the first envelope with a matching Guid is removed.
            eventsAtSlice = correspondingSlice.DiscreteStream[StreamId];
            if (eventsAtSlice != null && eventsAtSlice.Count > 0)
            {
                for (int i = 0; i < eventsAtSlice.Count; i++)
                {
                    if (buffer.Guid == eventsAtSlice[i].Guid)
                    {
                        eventsAtSlice.RemoveAt(i);
                        elementInList = true;
                        break;
                    }
                }
            }
            if (!elementInList)
            {
                log.Warn("ProcessBufferRemoval, can't find element from the elementList of a slice.");
            }

            elementInList = false;
            // Same Guid search in the dataItems group of that slice.
            if (dataItems.TryGetValue(correspondingSlice.IndexInStudy, out eventsAtSlice))
            {
                for (int i = 0; i < eventsAtSlice.Count; i++)
                {
                    if (buffer.Guid == eventsAtSlice[i].Guid)
                    {
                        eventsAtSlice.RemoveAt(i);
                        // An emptied group is dropped, so dataItems again keeps keys only for
                        // slices that hold events, as when adding.
                        if (eventsAtSlice.Count == 0)
                        {
                            dataItems.Remove(correspondingSlice.IndexInStudy);
                        }
                        elementInList = true;
                        break;
                    }
                }
            }
            // The Guid is unregistered even when it was found in neither list.
            existingItemGuids.Remove(buffer.Guid);
            if (!elementInList)
            {
                log.Warn("ProcessBufferRemoval, can't find element from the container list.");
            }
        }
        #endregion RemoveRelatedStuff

        /// <summary>
        /// Returns the dataItems position of the first group whose slice index is ≥
        /// timelineSliceIndex (&gt; when includeTheSlice is false), or -1 if none. Example with
        /// keys 2, 5, 9: slice 6 gives 2 (key 9), slice 5 excluded gives 2, slice 9 excluded gives
        /// -1, slice 10 gives -1.
        /// </summary>
        public int FindEventIndexAfterTimelineSlice(int timelineSliceIndex, bool includeTheSlice)
        {
            if (dataItems == null || dataItems.Count == 0)
            {
                return -1;
            }
            // Exact match first; only a miss falls through to BinarySearch, which then returns the
            // complement of the insertion point.
            int arrayIndex = dataItems.Keys.IndexOf(timelineSliceIndex);
            if (arrayIndex < 0)
            {
                // Означает не точное совпадение.
                arrayIndex = BinarySearch(dataItems.Keys, timelineSliceIndex);
            }

            if (arrayIndex >= 0)
            {
                // Найдено.
                if (includeTheSlice)
                {
                    return arrayIndex;
                }
                else
                {
                    if (arrayIndex != dataItems.Count - 1)
                    {
                        return arrayIndex + 1;
                    }
                }
            }
            else
            {
                // Возвращается как ~index, где index - индекс первого элемента,
                // который находится после элемента element.

                int found = ~arrayIndex;
                // found equals Count when every key is below timelineSliceIndex.
                if (found != dataItems.Count)
                {
                    return found;
                }                
            }

            return -1;
        }

        /// <summary>
        /// Mirror of the search above: position of the last group whose slice index is ≤
        /// timelineSliceIndex (&lt; when includeTheSlice is false), or -1. Example with keys 2, 5,
        /// 9: slice 6 gives 1 (key 5), slice 5 excluded gives 0, slice 1 gives -1.
        /// </summary>
        public int FindEventIndexBeforeTimelineSlice(int timelineSliceIndex, bool includeTheSlice)
        {
            if (dataItems == null || dataItems.Count == 0)
            {
                return -1;
            }
            int arrayIndex = dataItems.Keys.IndexOf(timelineSliceIndex);
            if (arrayIndex < 0)
            {
                // Означает не точное совпадение.
                arrayIndex = BinarySearch(dataItems.Keys, timelineSliceIndex);
            }

            if (arrayIndex >= 0)
            {
                // Найдено.
                if (includeTheSlice)
                {
                    return arrayIndex;
                }
                else
                {
                    if (arrayIndex != 0)
                    {
                        return arrayIndex - 1;
                    }
                }
            }
            else
            {
                // Возвращается как ~index, где index - индекс первого элемента,
                // который находится после элемента element.

                int found = ~arrayIndex;
                // found is the first key above the slice, so the group just before it is the
                // answer; found 0 means every key is above.
                if (found != 0)
                {
                    return found - 1;
                }
            }

            return -1;
        }

        /// <summary>
        /// Returns null for a null bound, a start not before the end, or an empty container.
        /// Otherwise collects the events accepted by eventChecker (all when it is null) that end at
        /// or after the first slice's start and begin before the last slice's end.
        /// </summary>
        public List<CfmDiscreteStreamElementEnvelope> FindEventsBetweenTimelineSlices(CfmTimelineSliceEnvelope startTimeline, CfmTimelineSliceEnvelope endTimeline, CheckEvent eventChecker)
        {
            if (startTimeline == null || endTimeline == null ||
                startTimeline.Data.TimeFrame.Start >= endTimeline.Data.TimeFrame.End)
            {
                return null;
            }
            if (dataItems == null || dataItems.Count == 0)
            {
                return null;
            }

            DateTime start = startTimeline.Data.TimeFrame.Start;
            DateTime end = endTimeline.Data.TimeFrame.End;
            // The scan begins at the group for endTimeline or, failing that, the first group after
            // it; events of such a later group are kept only if they start before end.
            int arrayIndexStart = FindEventIndexAfterTimelineSlice(endTimeline.IndexInStudy, true);

            List<CfmDiscreteStreamElementEnvelope> stuffList = new List<CfmDiscreteStreamElementEnvelope>();

            // No group at or after endTimeline: start from the last group.
            int indexEnd = arrayIndexStart < 0 ? dataItems.Count - 1 : arrayIndexStart;
            // Walks backwards down to position 0, so results come out in descending slice order
            // and, within a slice, in descending start time.
            for (int i = indexEnd; i >= 0; i--)
            {
                if (dataItems.Values[i] != null && dataItems.Values[i].Count > 0)
                {
                    for (int j = dataItems.Values[i].Count - 1; j >= 0; j--)
                    {
                        CfmDiscreteStreamElementEnvelope ev = dataItems.Values[i][j];
                        if (ev != null)
                        {
                            if (eventChecker == null || eventChecker(ev))
                            {
                                // Skips only this event; earlier events and slices are still
                                // scanned, since they may reach further.
                                if (ev.DataRoot.EndTime < start)
                                {
                                    continue;
                                }
                                else if (ev.DataRoot.StartTime < end)
                                {
                                    stuffList.Add(ev);
                                }
                            }
                        }
                    }
                }
            }
            return stuffList;
        }

        /// <summary>
        /// Возвращается как ~index, где index - индекс первого элемента,
        /// который находится после элемента element.
        /// </summary>
        static int BinarySearch(System.Collections.Generic.IList<int> list, int element)
        {
            // Expects a list sorted ascending; null or empty throws ArgumentException. A value
            // below the first key returns -1 (that is ~0), one above the last key returns ~Count.
            if (list == null || list.Count == 0)
            {
                throw new ArgumentException();
            }
            else if (element <= list[0])
            {
                if (element != list[0])
                {
                    return -1;
                }

                return 0;
            }
            else if (element >= list[list.Count - 1])
            {
                if (element != list[list.Count - 1])
                {
                    return ~list.Count;
                }

                return list.Count - 1;
            }
            else
            {              
                /// Деление отрезка поиска пополам до тех пор,
                /// пока его длина больше 5.
                int start = 0;
                int end = list.Count - 1;

                // Halving keeps list[start] < element < list[end]: the checks above ruled out
                // equality with the first and last keys, and each step moves a bound onto a middle
                // that differs from element.
                while (end - start > 5)
                {
                    int middle = (start + end) / 2;
                    if (element == list[middle])
                    {
                        return middle;
                    }
                    else if (element < list[middle])
                    {
                        end = middle;
                    }
                    else
                    {
                        start = middle;
                    }
                }

                // Linear scan of at most six remaining keys returns the first key ≥ element: its
                // index on a match, else its complement. Example: keys 2, 5, 9 and element 6 → ~2
                // = -3.
                for (int i = start; i <= end; i++)
                {
                    if (element <= list[i])
                    {
                        if (element == list[i])
                        {
                            return i;
                        }
                        else if (element < list[i])
                        {
                            return ~i;
                        }
                    }
                }

                // Это никогда сюда не доберется, иначе будет ошибочка в программе.
                Trace.Assert(false);
            }
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Looks only in the group for item.CorrespondingSlice.IndexInStudy, so an envelope stored
        /// under another slice index reports false.
        /// </summary>
        public bool ContainsItem(CfmDiscreteStreamElementEnvelopeTimeline item)
        {
            if (item == null)
            {
                return false;
            }
            if (!dataItems.ContainsKey(item.CorrespondingSlice.IndexInStudy))
            {
                return false;
            }
            List<CfmDiscreteStreamElementEnvelope> list = dataItems[item.CorrespondingSlice.IndexInStudy];
            if (list == null || list.Count == 0)
            {
                return false;
            }

            return list.Contains(item);
        }

        /// <summary>
        /// Добавлен для Hr, пересечения событий по границам слайдов.
        /// </summary>
        internal List<CfmDiscreteStreamElementEnvelope> GetSlicesIntersectingEvents(CfmTimelineSliceEnvelope slice)
        {
            List<CfmDiscreteStreamElementEnvelope> stuffList = new List<CfmDiscreteStreamElementEnvelope>();

            // Only the single group at or before the slice is examined; groups further back are
            // not considered.
            int arrayIndexEnd = FindEventIndexBeforeTimelineSlice(slice.IndexInStudy, true);

            if (arrayIndexEnd != -1)
            {
                List<CfmDiscreteStreamElementEnvelope> events = this.dataItems.Values[arrayIndexEnd];
                foreach (CfmDiscreteStreamElementEnvelope discreteEnvelope in events)
                {
                    // Kept if the event spans the whole slice, or if its start or its end falls
                    // inside it; all bounds are inclusive.
                    if ((discreteEnvelope.DataRoot.StartTime <= slice.Data.TimeFrame.Start &&
                        discreteEnvelope.DataRoot.EndTime >= slice.Data.TimeFrame.End) ||
                        (((discreteEnvelope.DataRoot.StartTime >= slice.Data.TimeFrame.Start &&
                        discreteEnvelope.DataRoot.StartTime <= slice.Data.TimeFrame.End) ||
                        (discreteEnvelope.DataRoot.EndTime >= slice.Data.TimeFrame.Start &&
                        discreteEnvelope.DataRoot.EndTime <= slice.Data.TimeFrame.End))))
                    {
                        stuffList.Add(discreteEnvelope);
                    }
                }
            }
            return stuffList;
        }

        static readonly NLog.Logger log = NLog.LogManager.GetCurrentClassLogger();
    }
}
