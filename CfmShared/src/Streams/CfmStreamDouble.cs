using System;
using System.Runtime.Serialization;
using CfmShared.Data;

namespace CfmShared.Streams
{
    /// <summary>How a discrete item sent to the server is stored.</summary>
    public enum ECfmStreamUpdatePolicy
    {
        Append,
        Replace
    }

    /// <summary>
    /// A sampled signal: values at a fixed frequency, in a unit, inside the source's range.
    /// </summary>
    [DataContract]
    public abstract class CfmStreamDouble : CfmStreamTemplate<double>
    {
        protected CfmStreamDouble(string streamId, double[] values, double frequency,
            ECfmUnitsOfMeasure unitsOfMeasure, double sourceMin, double sourceMax)
            : base(streamId, values)
        {
            Frequency = frequency;
            UnitsOfMeasure = unitsOfMeasure;
            SourceMin = sourceMin;
            SourceMax = sourceMax;
        }

        [DataMember]
        public double Frequency { get; private set; }

        [DataMember]
        public ECfmUnitsOfMeasure UnitsOfMeasure { get; private set; }

        [DataMember]
        public double SourceMin { get; private set; }

        [DataMember]
        public double SourceMax { get; private set; }

        public override TimeSpan BufferInterval
        {
            get { return TimeSpan.FromSeconds(Frequency > 0 ? Count / Frequency : 0); }
        }
    }

    /// <summary>One EEG channel, in volts at 200 Hz, the headbox range being +/- 3 mV.</summary>
    [DataContract]
    public class CfmStreamEeg : CfmStreamDouble
    {
        public const double FREQUENCY = 200;

        public CfmStreamEeg(string streamId, double[] values)
            : base(streamId, values, FREQUENCY, ECfmUnitsOfMeasure.Volt, -0.003, 0.003)
        {
        }
    }

    /// <summary>One electrode's impedance, in ohms once a second, from 0 to 1 MOhm.</summary>
    [DataContract]
    public class CfmStreamImpedance : CfmStreamDouble
    {
        public const double FREQUENCY = 1;

        public CfmStreamImpedance(string streamId, double[] values)
            : base(streamId, values, FREQUENCY, ECfmUnitsOfMeasure.Ohms, 0, 1.0e6)
        {
        }
    }
}
