/*
 * Checks how the study wrapper orders data frames pushed through its WCF callback handler. Frames
 * are delivered in sequence order, with gaps filled as late frames arrive. A new frame 0, or a
 * frame far ahead, flushes the queued frames first and starts the sequence again from itself; a
 * late frame is delivered after it. xUnit builds a new instance for each test, so the wrapper and
 * the delivered list start empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CfmClient;
using CfmClient.CfmServerReference;
using CfmShared.Data;
using Xunit;

namespace CfmTests
{
    public class StudyWrapperTests
    {
        private readonly List<uint> delivered = new List<uint>();
        private readonly ICfmStudyCallback callback;

        public StudyWrapperTests()
        {
            // The callback handler the wrapper hands to WCF when it connects.
            ICfmStudyWrapper wrapper = CfmClientClassFactory.CreateStudyWrapper(2, 2);
            wrapper.DataFrameWritten += (s, e) => delivered.Add(e.EventPayload.SequenceNumber);
            // The handler is a nested type named CallbackHandler; it is created with the wrapper
            // as its constructor argument.
            Type handlerType = wrapper.GetType().GetNestedType("CallbackHandler");
            callback = (ICfmStudyCallback)Activator.CreateInstance(handlerType, wrapper);
        }

        private void Send(params uint[] sequenceNumbers)
        {
            foreach (uint n in sequenceNumbers)
                callback.OnDataFrameWritten(new CfmDataFrame { SequenceNumber = n, FrameTime = DateTime.Now });
        }

        [Fact]
        public void OutOfOrderFramesAreDeliveredBySequenceNumber()
        {
            // 0 is delivered at once; 3 and 2 wait; 1 fills the gap, releasing 2 and 3; 4 follows.
            Send(0, 3, 2, 1, 4);
            Assert.Equal(new uint[] { 0, 1, 2, 3, 4 }, delivered);
        }

        [Fact]
        public void RestartFlushesQueuedFramesBeforeTheNewFirstFrame()
        {
            Send(0, 2, 3, 0, 1);
            Assert.Equal(new uint[] { 0, 2, 3, 0, 1 }, delivered);
        }

        [Fact]
        public void FrameFarAheadFlushesQueueAndStartsFromIt()
        {
            Send(0, 2, 150, 151, 1);
            Assert.Equal(new uint[] { 0, 2, 150, 151, 1 }, delivered);
        }
    }
}
