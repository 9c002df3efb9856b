using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.Serialization;
using CfmShared.Data;

namespace CfmShared.Streams
{
    /// <summary>The parts a snapshot is stitched from, in the order they are printed.</summary>
    public enum ECfmSnapshotImageName
    {
        Information,
        CfmGraph,
        ImpedanceGraph,
        EegGraph,
        IbiGraph,
        Markers
    }

    /// <summary>
    /// The content of a snapshot: the captured graphs (kept as PNG so they cross WCF), the
    /// printed information with the patient details in full and de-identified, and the markers.
    /// </summary>
    [DataContract]
    public class CfmSnapshotData
    {
        [DataContract]
        public class PatientInformation
        {
            [DataMember] public string PatientName { get; set; }
            [DataMember] public string DateTimeOfBirth { get; set; }
            [DataMember] public string PatientId { get; set; }
            [DataMember] public string CurrentWeight { get; set; }
            [DataMember] public string Gender { get; set; }
            [DataMember] public string GestationalAge { get; set; }
            [DataMember] public string StudyId { get; set; }
            [DataMember] public string SessionDate { get; set; }
            [DataMember] public string ClinicianInitials { get; set; }
            [DataMember] public string Comment { get; set; }
        }

        [DataContract]
        public class MarkerInformation
        {
            [DataMember] public string Line1 { get; set; }
            [DataMember] public string Line2 { get; set; }
        }

        [DataMember]
        private List<ECfmSnapshotImageName> imageNames = new List<ECfmSnapshotImageName>();

        [DataMember]
        private Dictionary<ECfmSnapshotImageName, byte[]> images = new Dictionary<ECfmSnapshotImageName, byte[]>();

        public CfmSnapshotData()
        {
            Clear();
        }

        [DataMember] public int CaretPixelPosition { get; set; }
        [DataMember] public int CfmGraphWidth { get; set; }
        [DataMember] public string PrintDate { get; set; }
        [DataMember] public string UnitName { get; set; }
        [DataMember] public string SoftwareVersion { get; set; }
        [DataMember] public PatientInformation PatientInfo { get; private set; }
        [DataMember] public PatientInformation PatientInfoDeidentified { get; private set; }
        [DataMember] public List<MarkerInformation> MarkerInfoList { get; set; }

        /// <summary>Approximate bytes the stitched image takes when saved.</summary>
        [DataMember] public long RequiredSpace { get; set; }

        /// <summary>The parts registered, in the order SetImage was called.</summary>
        public ECfmSnapshotImageName[] ImageNames
        {
            get { return imageNames.ToArray(); }
        }

        public void Clear()
        {
            imageNames.Clear();
            images.Clear();
            CaretPixelPosition = -1;
            CfmGraphWidth = 0;
            PrintDate = UnitName = SoftwareVersion = null;
            PatientInfo = new PatientInformation();
            PatientInfoDeidentified = new PatientInformation();
            MarkerInfoList = null;
            RequiredSpace = 0;
        }

        /// <summary>Registers a part; a text part (information, markers) has no bitmap.</summary>
        public void SetImage(ECfmSnapshotImageName name, Bitmap image)
        {
            if (!imageNames.Contains(name))
                imageNames.Add(name);
            images.Remove(name);
            if (image == null)
                return;
            using (var stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                images[name] = stream.ToArray();
            }
        }

        /// <summary>The part's bitmap, null for a text part or one not registered.</summary>
        public Bitmap GetImage(ECfmSnapshotImageName name)
        {
            byte[] png;
            if (!images.TryGetValue(name, out png))
                return null;
            using (var stream = new MemoryStream(png))
            using (var decoded = new Bitmap(stream))
                return new Bitmap(decoded);
        }
    }

    /// <summary>A snapshot saved in the study ("StudySnapshots").</summary>
    [DataContract]
    public class CfmStreamSnapshots : CfmStreamDiscrete
    {
        public const string STREAM_ID = "StudySnapshots";

        public CfmStreamSnapshots(CfmTimeInterval timeInterval, int timelineSliceId, string description, CfmSnapshotData snapshotData)
            : base(STREAM_ID, timeInterval, timelineSliceId)
        {
            Description = description;
            SnapshotData = snapshotData;
        }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public CfmSnapshotData SnapshotData { get; set; }
    }
}
