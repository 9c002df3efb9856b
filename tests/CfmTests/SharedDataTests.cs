/*
 * Tests for the shared data types: a de-identified copy of a study's info, saving and re-reading
 * the location configuration from a redirected configuration folder, byte counts shown as text,
 * and a data frame with several streams round-tripped through the DataContractSerializer. Each
 * test builds its own objects. Only the configuration test touches process-wide state: it points
 * CfmPathEnvironment.CommonConfigurationFilePath at a fresh temp folder and sets it back to null
 * in its finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using CfmShared.Data;
using CfmShared.Environment;
using CfmShared.Helpers;
using CfmShared.LocationConfiguration;
using CfmShared.SharedSettings;
using CfmShared.Streams;
using Xunit;

namespace CfmTests
{
    public class SharedDataTests
    {
        [Fact]
        public void DeidentifiedCopyKeepsTheSessionButNotThePatient()
        {
            var study = new CfmStudyInfo(ECfmStudyOrigin.Recorded) { FirstName = "Ann", LastName = "Lee", RecordId = "R-17", StudyId = "S-3", GestationalAge = "34" };
            // Date and time of birth are passed separately; the time rides in a DateTime whose
            // date part is 0001-01-01 and is ignored here.
            study.SetDateTimeOfBirth(new DateTime(2026, 12, 1), new DateTime(1, 1, 1, 6, 30, 0));

            // With the last argument true, the copy drops the names, the record id and both birth
            // values. The second argument sets the copy's origin.
            CfmStudyInfo copy = study.Copy(true, ECfmStudyOrigin.ARCHIVE, true);

            Assert.Equal(new[] { "", "", "" }, new[] { copy.FirstName, copy.LastName, copy.RecordId });
            Assert.Null(copy.DateOfBirthUtc);
            Assert.Null(copy.TimeOfBirthUtc);
            // The Guid is kept, so the copy still refers to the same session. The origin comes
            // from the Copy argument, not from the source study.
            Assert.Equal(new object[] { study.Guid, "S-3", "34", ECfmStudyOrigin.ARCHIVE }, new object[] { copy.Guid, copy.StudyId, copy.GestationalAge, copy.StudyOrigin });
            // De-identifying changes only the copy; the source keeps its patient fields.
            Assert.Equal("Ann", study.FirstName);
            // With the last argument false the birth values are kept; date format, separator and
            // time format are joined as "2026-12-01" + " " + "06:30".
            Assert.Equal("2026-12-01 06:30", study.Copy(true, study.StudyOrigin, false).FormatDateTimeOfBirthForUI("yyyy-MM-dd", "HH:mm", " "));
        }

        [Fact]
        public void SavedLocationConfigurationIsReadBack()
        {
            // The folder is unique and does not exist yet, so the first read can find no saved
            // file of an earlier run.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            CfmPathEnvironment.CommonConfigurationFilePath = folder;
            try
            {
                // With no file in the folder, the Bedside context gets its shipped configuration:
                // exactly one active location on loopback port 8734.
                ICfmLocationsConfiguration shipped = CommonLocalSettings.InstantiateLocationsConfiguration(ECfmApplicationContext.Bedside);
                ICfmLocationConfigurationElement local = shipped.Locations.Single();
                Assert.Equal(new object[] { true, "127.0.0.1", 8734 }, new object[] { local.IsActive, local.Address, local.Port });

                ICfmLocationConfigurationElement added = CommonLocalSettings.CreateServerLocation(shipped);
                // Passing added.Name back keeps the name CreateServerLocation gave it, which the
                // read-back expects to be "Server 2".
                CommonLocalSettings.FillServerLocation(added, true, added.Name, "10.1.2.3", 9000, "Ward 4");
                // The default location is removed so that the saved file holds only the added one
                // and Single can pick it.
                shipped.Locations.Remove(local);
                shipped.Save();

                // A new instance reads what Save wrote, rather than reusing the object still held
                // in memory.
                ICfmLocationConfigurationElement read = CommonLocalSettings.InstantiateLocationsConfiguration(ECfmApplicationContext.Bedside).Locations.Single();
                Assert.Equal(new object[] { "Server 2", ECfmLocationType.Server, true, true, "10.1.2.3", 9000, "Ward 4" },
                    new object[] { read.Name, read.LocationType, read.IsRemovable, read.IsActive, read.Address, read.Port, read.ClientDescription });
                // The Viewer context is unaffected by the Bedside save: it still lists exactly one
                // location on port 8734.
                Assert.Single(CommonLocalSettings.InstantiateLocationsConfiguration(ECfmApplicationContext.Viewer).Locations, l => l.Port == 8734);
            }
            finally
            {
                // Reset before the folder is deleted, so later tests use the default configuration
                // path again.
                CfmPathEnvironment.CommonConfigurationFilePath = null;
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// 1536 = 1.5 × 1024 gives "1.5 KB"; 5 GB plus 300 MB with whole units drops the fraction
        /// to "5 GB"; 3 × 1024⁵ stays in TB as "3072 TB", so TB is the largest unit; null gives an
        /// empty string.
        /// </summary>
        [Theory]
        [InlineData(512L, false, "512 bytes")]
        [InlineData(1536L, false, "1.5 KB")]
        [InlineData(5L * 1024 * 1024 * 1024 + 300L * 1024 * 1024, true, "5 GB")]
        [InlineData(3L * 1024 * 1024 * 1024 * 1024 * 1024, false, "3072 TB")]
        [InlineData(null, false, "")]
        public void SpaceIsShownInTheLargestWholeUnit(long? bytes, bool wholeUnits, string expected)
        {
            // Commas become points so the expected strings hold whatever decimal separator the
            // current culture uses.
            Assert.Equal(expected, CfmSpaceConverter.SpaceToString(bytes, wholeUnits).Replace(',', '.'));
        }

        [Fact]
        public void StreamsSurviveTheDataContractSerializerInsideAFrame()
        {
            var start = new DateTime(2026, 12, 13, 10, 0, 0, DateTimeKind.Utc);
            var slice = new CfmTimelineSlice(new CfmTimeInterval(start, TimeSpan.FromSeconds(60)), 16, 3, 1, true);
            slice["CrossCfmHistogram"] = new CfmHistogramData(new byte[] { 1, 2, 3 });
            var frame = new CfmDataFrame(start) { SequenceNumber = 7 };
            frame.AddStreamBuffer(new CfmStreamEeg("CrossEeg", new[] { 1e-5, -2e-5 }));
            frame.AddStreamBuffer(new CfmStreamCfmTimeline("TimelineCfm", new[] { slice }));
            frame.AddStreamBuffer(new CfmStreamMarkers(slice.TimeFrame, 0, new CfmMarkerData("Feed", "", ECfmEventSource.BesideMachine)));

            var serializer = new DataContractSerializer(typeof(CfmDataFrame));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, frame);
            // The stream is rewound after writing; otherwise ReadObject would start at the end of
            // the data.
            stream.Position = 0;
            var read = (CfmDataFrame)serializer.ReadObject(stream);

            // The frame's indexer finds a stream buffer by its stream id.
            var eeg = (CfmStreamEeg)read["CrossEeg"];
            Assert.Equal(new[] { 1e-5, -2e-5 }, eeg.GetInternalData<double>());
            // BufferInterval is never set in this test, yet it must come back as 10 ms after the
            // round trip.
            Assert.Equal(TimeSpan.FromMilliseconds(10), eeg.BufferInterval);
            var timeline = (CfmStreamCfmTimeline)read["TimelineCfm"];
            Assert.Equal(1, timeline.Count);
            CfmTimelineSlice readSlice = timeline[0];
            Assert.Equal(new byte[] { 1, 2, 3 }, readSlice["CrossCfmHistogram"].GrayscaleData);
            Assert.Null(readSlice["LeftCfmHistogram"]);
            Assert.Equal(slice.TimeFrame, readSlice.TimeFrame);
            // The markers stream is given no id, yet it is found under "StudyMarkers".
            Assert.Equal("Feed", ((CfmStreamMarkers)read["StudyMarkers"]).MarkerData.Name);
            // An id with no stream in the frame yields null instead of throwing.
            Assert.Null(read["LivePen"]);
        }
    }
}
