// Stand-in for the recording/storage server (it commands the amplifier and isn't rebuilt): the
// headbox while it samples. From a seeded signal it makes the EEG (200 Hz) of the channels of the
// chosen electrode configuration, derives the CFM (amplitude) slices, the electrodes' impedance and
// the live pens from it, stores each slice and its EEG in the study's streams (a file per slice and
// stream) and pushes every second of signal to the study's clients as a data frame numbered from 0.
// Slices are the frames of CfmWellKnownData (aligned on CFM_SLICE_LENGTH_SEC); a run that starts or
// stops inside one fills it in part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CfmShared.Data;
using CfmShared.Streams;
using RENTAVIA.Utilities.Histogram;

namespace CfmStorageServer
{
    class CfmHeadboxSampling
    {
        const int HISTOGRAM_SIZE = 200;
        const int AMPLITUDE_WINDOW = 50;
        static readonly string[] ELECTRODES = { "LogicalImpedanceC3", "LogicalImpedanceP3", "LogicalImpedanceP4", "LogicalImpedanceC4" };

        readonly byte configurationId;
        readonly string[] channels;
        readonly int[][] channelElectrodes;
        readonly Func<DateTime> clock;
        readonly Random random;
        readonly double[] phases;
        readonly Action<string, CfmDataFrame> store;
        readonly Action<CfmDataFrame> push;
        readonly Thread thread;
        volatile bool stopping;

        DateTime time, sliceStart, dataStart;
        bool firstSlice = true;
        uint sequence;
        long sample;
        readonly Dictionary<string, List<double>> eeg = new Dictionary<string, List<double>>();
        readonly Dictionary<string, List<double>> amplitudes = new Dictionary<string, List<double>>();
        readonly Dictionary<string, List<double>> impedances = new Dictionary<string, List<double>>();

        /// <summary>
        /// Configuration 1 (Bilateral) samples a left (C3-P3) and a right (C4-P4) channel, any other a
        /// cross channel (P3-P4). The signal starts on the whole second after <paramref name="after"/>.
        /// </summary>
        public CfmHeadboxSampling(byte configurationId, int seed, DateTime after, Func<DateTime> clock,
            Action<string, CfmDataFrame> store, Action<CfmDataFrame> push)
        {
            this.configurationId = configurationId;
            channels = configurationId == 1 ? new[] { "Left", "Right" } : new[] { "Cross" };
            channelElectrodes = configurationId == 1 ? new[] { new[] { 0, 1 }, new[] { 3, 2 } } : new[] { new[] { 1, 2 } };
            this.clock = clock;
            random = new Random(seed);
            phases = Enumerable.Range(0, 16).Select(i => random.NextDouble() * 2 * Math.PI).ToArray();
            this.store = store;
            this.push = push;
            time = dataStart = new DateTime((after.Ticks / TimeSpan.TicksPerSecond + 1) * TimeSpan.TicksPerSecond, after.Kind);
            sliceStart = CfmWellKnownData.GetAlignedFrameStart(time);
            foreach (string name in channels.Concat(ELECTRODES)) { eeg[name] = new List<double>(); amplitudes[name] = new List<double>(); impedances[name] = new List<double>(); }
            thread = new Thread(Run) { IsBackground = true, Name = "Headbox" };
            thread.Start();
        }

        /// <summary>Stops the signal; the slice begun is stored and pushed before this returns.</summary>
        public void Stop()
        {
            stopping = true;
            if (Thread.CurrentThread != thread) thread.Join();
        }

        void Run()
        {
            while (!stopping)
            {
                if (clock() < time + TimeSpan.FromSeconds(1)) { Thread.Sleep(5); continue; }
                CfmDataFrame frame = PlayOneSecond();
                if (CfmWellKnownData.GetAlignedFrameStart(time) == time) FinishSlice(frame);
                Push(frame);
            }
            if (time > dataStart)
            {
                CfmDataFrame frame = new CfmDataFrame(time);
                FinishSlice(frame);
                Push(frame);
            }
        }

        void Push(CfmDataFrame frame)
        {
            frame.SequenceNumber = sequence == uint.MaxValue ? 1 : sequence;
            sequence = frame.SequenceNumber + 1;
            push(frame);
        }

        /// <summary>A slow wave, a theta and an alpha component whose amplitude drifts over minutes, and noise (volts).</summary>
        double Signal(int channel, double t)
        {
            double envelope = 25e-6 * (0.6 + 0.4 * Math.Sin(2 * Math.PI * t / 600 + phases[channel]));
            double wave = 0.7 * Math.Sin(2 * Math.PI * 1.2 * t + phases[channel + 4]) + 0.4 * Math.Sin(2 * Math.PI * 4.5 * t + phases[channel + 8])
                + 0.2 * Math.Sin(2 * Math.PI * 10 * t + phases[channel + 12]);
            return envelope * wave + 3e-6 * (random.NextDouble() + random.NextDouble() + random.NextDouble() - 1.5);
        }

        /// <summary>One second of EEG per channel with its amplitudes (peak to peak per quarter second, µV), the electrodes' impedance and the live pens.</summary>
        CfmDataFrame PlayOneSecond()
        {
            CfmDataFrame frame = new CfmDataFrame(time);
            List<CfmLivePenData> pens = new List<CfmLivePenData>();
            double t = sample / CfmStreamEeg.FREQUENCY;
            double[] electrodes = ELECTRODES.Select((e, i) => 4000 + 1500 * Math.Sin(2 * Math.PI * t / 900 + phases[i]) + 100 * random.NextDouble()).ToArray();
            for (int c = 0; c < channels.Length; c++)
            {
                double[] values = Enumerable.Range(0, (int)CfmStreamEeg.FREQUENCY).Select(i => Signal(c, (sample + i) / CfmStreamEeg.FREQUENCY)).ToArray();
                double[] windows = Enumerable.Range(0, values.Length / AMPLITUDE_WINDOW)
                    .Select(w => 1e6 * (values.Skip(w * AMPLITUDE_WINDOW).Take(AMPLITUDE_WINDOW).Max() - values.Skip(w * AMPLITUDE_WINDOW).Take(AMPLITUDE_WINDOW).Min())).ToArray();
                double impedance = Math.Max(electrodes[channelElectrodes[c][0]], electrodes[channelElectrodes[c][1]]);
                eeg[channels[c]].AddRange(values);
                amplitudes[channels[c]].AddRange(windows);
                impedances[channels[c]].Add(impedance);
                frame.AddStreamBuffer(new CfmStreamEeg(channels[c] + "Eeg", values));
                pens.Add(new CfmLivePenData("CfmProcessingUnitCfmTimeline", channels[c] + "Cfm", windows.OrderBy(a => a).ElementAt(windows.Length / 2)));
                pens.Add(new CfmLivePenData("CfmProcessingUnitImpedance", channels[c] + "Impedance", impedance / 1000));
            }
            for (int e = 0; e < ELECTRODES.Length; e++) impedances[ELECTRODES[e]].Add(electrodes[e]);
            frame.AddStreamBuffer(new CfmStreamLivePen("LivePen", pens.ToArray()));
            frame.AddStreamBuffer(new CfmStreamLiveImpedance("LiveImpedance", ELECTRODES.Select((e, i) => new CfmLiveImpedanceData(e, electrodes[i])).ToArray()));
            sample += (long)CfmStreamEeg.FREQUENCY;
            time = time.AddSeconds(1);
            return frame;
        }

        /// <summary>The grey level of each bucket: how often the values fell into it, relative to the fullest one.</summary>
        static CfmHistogramData Histogram(IEnumerable<int> buckets)
        {
            int[] counts = new int[HISTOGRAM_SIZE];
            foreach (int bucket in buckets) counts[Math.Max(0, Math.Min(HISTOGRAM_SIZE - 1, bucket))]++;
            int max = Math.Max(1, counts.Max());
            return new CfmHistogramData(counts.Select(n => (byte)(n == 0 ? 0 : 55 + 200 * n / max)).ToArray());
        }

        /// <summary>Stores the slice that ends now (CFM and impedance trends, EEG, electrode impedance) and adds its trends to the frame.</summary>
        void FinishSlice(CfmDataFrame frame)
        {
            CfmTimeInterval interval = new CfmTimeInterval(sliceStart, TimeSpan.FromSeconds(CfmWellKnownData.CFM_SLICE_LENGTH_SEC));
            CfmTimelineSlice slice = new CfmTimelineSlice(interval, 0, HISTOGRAM_SIZE, configurationId, firstSlice);
            CfmImpedanceSlice impedanceSlice = new CfmImpedanceSlice(interval, 0, HISTOGRAM_SIZE);
            OlyCFMHistogram cfmScale = new OlyCFMHistogram();
            OlyIMPHistogram impedanceScale = new OlyIMPHistogram();
            foreach (string channel in channels)
            {
                slice[channel + "CfmHistogram"] = Histogram(amplitudes[channel].Select(a => (int)(cfmScale.CfmDataToHistogramBucket(a) * (HISTOGRAM_SIZE - 1))));
                impedanceSlice[channel + "ImpedanceHistogram"] = Histogram(impedances[channel].Select(z => (int)(impedanceScale.ImpedanceDataToHistogramBucket(z / 1000) * (HISTOGRAM_SIZE - 1))));
            }
            CfmStream[] trends = { new CfmStreamCfmTimeline("TimelineCfm", new[] { slice }), new CfmStreamImpedanceTimeline("TimelineImpedance", new[] { impedanceSlice }) };
            IEnumerable<CfmStream> stored = trends.Concat(channels.Select(c => (CfmStream)new CfmStreamEeg(c + "Eeg", eeg[c].ToArray())))
                .Concat(ELECTRODES.Select(e => (CfmStream)new CfmStreamImpedance(e, impedances[e].ToArray())));
            foreach (CfmStream stream in stored)
            {
                CfmDataFrame file = new CfmDataFrame(trends.Contains(stream) ? sliceStart : dataStart);
                file.AddStreamBuffer(stream);
                store(stream.StreamId, file);
            }
            foreach (CfmStream trend in trends) frame.AddStreamBuffer(trend);
            foreach (string name in eeg.Keys) { eeg[name].Clear(); amplitudes[name].Clear(); impedances[name].Clear(); }
            sliceStart = dataStart = time;
            firstSlice = false;
        }
    }
}
