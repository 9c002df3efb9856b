/*
 * Event data types for locations, studies, sampling and headbox work. Most derive from the generic
 * CfmEventArgs<T>, which holds one payload behind a private setter. Several of them add a named
 * property that returns that payload, while the alert and data-frame kinds expose it only as
 * EventPayload. The sampling, firmware and headbox kinds derive from EventArgs directly and keep
 * their own read-only values.
 */
using System;

namespace CfmShared.Data
{
    /// <summary>
    /// Event data carrying one value from a location or a study.
    /// </summary>
    public class CfmEventArgs<T> : EventArgs
    {
        /// <summary>
        /// Set only by the constructor. A reference-type payload, such as an array or a
        /// CfmStudyInfo, is the same object the raiser passed in, so a handler that changes it
        /// changes what the raiser holds.
        /// </summary>
        public T EventPayload { get; private set; }

        public CfmEventArgs(T eventPayload)
        {
            EventPayload = eventPayload;
        }
    }

    public class CfmEventArgsAlert : CfmEventArgs<CfmAlertItem>
    {
        public CfmEventArgsAlert(CfmAlertItem alert) : base(alert) { }
    }

    public class CfmEventArgsLocationInfo : CfmEventArgs<CfmLocationInfo>
    {
        public CfmEventArgsLocationInfo(CfmLocationInfo locationInfo) : base(locationInfo) { }
        public CfmLocationInfo LocationInfo { get { return EventPayload; } }
    }

    public class CfmEventArgsStudiesList : CfmEventArgs<CfmStudyInfo[]>
    {
        public CfmEventArgsStudiesList(CfmStudyInfo[] studiesList) : base(studiesList) { }
        public CfmStudyInfo[] StudiesList { get { return EventPayload; } }
    }

    public class CfmEventArgsLocationMediumState : CfmEventArgs<ECfmLocationMediumState>
    {
        public CfmEventArgsLocationMediumState(ECfmLocationMediumState mediumState) : base(mediumState) { }
        public ECfmLocationMediumState MediumState { get { return EventPayload; } }
    }

    public class CfmEventArgsStudyInfo : CfmEventArgs<CfmStudyInfo>
    {
        public CfmEventArgsStudyInfo(CfmStudyInfo studyInfo) : base(studyInfo) { }
        public CfmStudyInfo StudyInfo { get { return EventPayload; } }
    }

    public class CfmEventArgsDataFrame : CfmEventArgs<CfmDataFrame>
    {
        public CfmEventArgsDataFrame(CfmDataFrame dataFrame) : base(dataFrame) { }
    }

    /// <summary>
    /// The payload is an array of stream ids. It is stored and returned as the same array, so its
    /// elements stay changeable even though the property has no setter.
    /// </summary>
    public class CfmEventArgsBuffersCommited : CfmEventArgs<string[]>
    {
        public CfmEventArgsBuffersCommited(string[] commitedStreams) : base(commitedStreams) { }

        public string[] CommitedForStreams { get { return EventPayload; } }
    }

    public class CfmEventArgsNumberOfExternalConnectionsChanged : CfmEventArgs<int>
    {
        public CfmEventArgsNumberOfExternalConnectionsChanged(int newNumber) : base(newNumber) { }
        public int NewNumber { get { return EventPayload; } }
    }

    /// <summary>
    /// Sampling started, or stopped unexpectedly, with the amplifier configuration in use.
    /// </summary>
    public class CfmEventArgsSamplingStarted : EventArgs
    {
        public byte SavedConfigurationId { get; private set; }
        public string DataPathConfigurationXml { get; private set; }

        /// <summary>
        /// Both values are fixed at construction. The configuration arrives as an XML string, so
        /// the handler has to parse it.
        /// </summary>
        public CfmEventArgsSamplingStarted(byte savedConfigurationId, string dataPathConfigurationXml)
        {
            SavedConfigurationId = savedConfigurationId;
            DataPathConfigurationXml = dataPathConfigurationXml;
        }
    }

    public class CfmEventArgsFirmwareUpload : EventArgs
    {
        /// <summary>
        /// Public readonly fields, assigned once in the constructor. A handler can derive a
        /// fraction from readbytes and totalsize; for example, 512 of 2048 gives 0.25. The fraction
        /// has no meaning when totalsize is 0.
        /// </summary>
        public readonly int totalsize;
        public readonly int readbytes;
        public readonly bool okstatus;
        public readonly bool finished;

        public CfmEventArgsFirmwareUpload(int totalsize, int readbytes, bool okstatus, bool finished)
        {
            this.totalsize = totalsize;
            this.readbytes = readbytes;
            this.okstatus = okstatus;
            this.finished = finished;
        }
    }

    public class CfmEventArgsHeadboxCheck : EventArgs
    {
        /// <summary>
        /// The same two flags as the firmware upload event, without the byte counts.
        /// </summary>
        public readonly bool okstatus;
        public readonly bool finished;

        public CfmEventArgsHeadboxCheck(bool okstatus, bool finished)
        {
            this.okstatus = okstatus;
            this.finished = finished;
        }
    }
}
