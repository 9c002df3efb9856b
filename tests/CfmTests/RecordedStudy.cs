using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using CfmClient;
using CfmShared.Data;
using CfmShared.Streams;

namespace CfmTests
{
    /// <summary>
    /// Test setup: a study recorded on a location, written through the client as the server stores
    /// its streams (a file per minute holding one data frame): the CFM and impedance trends, three
    /// EEG channels and the four electrode impedances. Runs call it too:
    /// csharp -r:CfmTests.dll -e 'CfmTests.RecordedStudy.Create("127.0.0.1:8734", 720, 20);'
    /// </summary>
    public static class RecordedStudy
    {
        public static readonly string[] EegStreams = { "CrossEeg", "LeftEeg", "RightEeg" };
        static readonly string[] Electrodes = { "LogicalImpedanceC3", "LogicalImpedanceP3", "LogicalImpedanceP4", "LogicalImpedanceC4" };

        public static CfmStudyInfo Create(string address, int minutes, int signalMinutes)
        {
            ICfmStudyWrapper study = CfmClientClassFactory.CreateStudyWrapper(5, 30);
            DateTime start = CfmWellKnownData.GetAlignedFrameStart(DateTime.UtcNow.AddMinutes(-minutes));
            CfmStudyInfo info = study.CreateStudy(address, new CfmStudyInfo
            {
                StudyOrigin = ECfmStudyOrigin.Recorded, CreationDateTimeUtc = start,
                FirstName = "Anna", LastName = "Berg", RecordId = "R-100", StudyId = "S-1", Comment = "recorded",
                Gender = "FEMALE", GestationalAge = "38", WeightBirth = "3200", WeightCurrent = "3300", ClinicianInitials = "JD"
            });
            ICfmStudyWrapperFileWriter writer = (ICfmStudyWrapperFileWriter)study;
            Random random = new Random(1);
            TimeSpan slice = TimeSpan.FromSeconds(CfmWellKnownData.CFM_SLICE_LENGTH_SEC);
            CfmTimelineSlice[] cfm = new CfmTimelineSlice[minutes];
            CfmImpedanceSlice[] impedance = new CfmImpedanceSlice[minutes];
            for (int m = 0; m < minutes; m++)
            {
                CfmTimeInterval frame = new CfmTimeInterval(start + TimeSpan.FromTicks(slice.Ticks * m), slice);
                cfm[m] = new CfmTimelineSlice(frame, 0, 200, 1, m == 0);
                impedance[m] = new CfmImpedanceSlice(frame, 0, 20);
                foreach (string side in new[] { "Cross", "Left", "Right" })
                {
                    cfm[m][side + "CfmHistogram"] = new CfmHistogramData(Bell(200, 100 + 10 * Math.Sin(m / 3.0), 12));
                    impedance[m][side + "ImpedanceHistogram"] = new CfmHistogramData(Bell(20, 5, 2));
                }
            }
            // The trends in frames of an hour; the signals (EEG, electrode impedances) of the last minutes, a frame a minute.
            for (int h = 0; h < minutes; h += 60)
            {
                int count = Math.Min(60, minutes - h);
                Write(writer, "TimelineCfm", cfm[h].TimeFrame.Start, new CfmStreamCfmTimeline("TimelineCfm", cfm.Skip(h).Take(count).ToArray()));
                Write(writer, "TimelineImpedance", cfm[h].TimeFrame.Start, new CfmStreamImpedanceTimeline("TimelineImpedance", impedance.Skip(h).Take(count).ToArray()));
            }
            for (int m = minutes - signalMinutes; m < minutes; m++)
            {
                DateTime time = start + TimeSpan.FromTicks(slice.Ticks * m);
                foreach (string eeg in EegStreams)
                {
                    double[] samples = new double[(int)(CfmStreamEeg.FREQUENCY * slice.TotalSeconds)];
                    for (int i = 0; i < samples.Length; i++)
                        samples[i] = 30e-6 * Math.Sin(2 * Math.PI * 2 * i / CfmStreamEeg.FREQUENCY) + 5e-6 * (random.NextDouble() - 0.5);
                    Write(writer, eeg, time, new CfmStreamEeg(eeg, samples));
                }
                foreach (string electrode in Electrodes)
                {
                    double[] ohms = new double[(int)slice.TotalSeconds];
                    for (int i = 0; i < ohms.Length; i++) ohms[i] = 4000 + 100 * random.NextDouble();
                    Write(writer, electrode, time, new CfmStreamImpedance(electrode, ohms));
                }
            }
            study.Disconnect();
            return info;
        }

        static byte[] Bell(int size, double centre, double width)
        {
            byte[] data = new byte[size];
            for (int i = 0; i < size; i++)
                data[i] = (byte)(255 * Math.Exp(-(i - centre) * (i - centre) / (2 * width * width)));
            return data;
        }

        static void Write(ICfmStudyWrapperFileWriter writer, string streamId, DateTime time, CfmStream buffer)
        {
            CfmDataFrame frame = new CfmDataFrame(time);
            frame.AddStreamBuffer(buffer);
            using (MemoryStream bytes = new MemoryStream())
            {
                new DataContractSerializer(typeof(CfmDataFrame)).WriteObject(bytes, frame);
                writer.WriteFile(streamId, new CfmDataStreamFileInfo { FullFilePath = time.Ticks + ".xml" }, bytes.ToArray());
            }
        }
    }
}
