// The program's own settings (a hand-written settings class; no Settings.settings file).
// Application-scoped values are the defaults below; Save() keeps the user-scoped ones in the
// configuration folder (CfmSettingsProvider).
namespace CfmUI.Properties {
    
    [global::System.Configuration.SettingsProvider(typeof(CfmSettingsProvider))]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// The one shared instance, marked synchronized by SettingsBase.Synchronized so its indexer
        /// locks on every read and write. Code that reads, sets or saves settings should go through
        /// Default so that all of it sees the same values.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.SettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// A second Settings instance would hold its own copies. If both saved dirty values, each
        /// would write its own values over the other's in the file.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Application-scoped values have no setter, and CfmSettingsProvider neither reads nor
        /// writes them. The value always comes from the DefaultSettingValue string, converted with
        /// the invariant culture into the property's type, so "15" becomes the double 15.0.
        /// Changing the value means changing the attribute.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("15")]
        public double StudyCfmStepMin {
            get {
                // The indexer key must match the property's name exactly, because the base class
                // finds properties by that name and throws SettingsPropertyNotFoundException for
                // any other. The cast unboxes, so it works only because the stored object was
                // created as this property's own type.
                return ((double)(this["StudyCfmStepMin"]));
            }
        }
        
        /// <summary>
        /// "70" is read as the double 70.0. A fractional default is written with a point, as in
        /// "70.5", whatever the UI language is, because conversion uses the invariant culture.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("70")]
        public double LowpassFrequencyEEG {
            get {
                return ((double)(this["LowpassFrequencyEEG"]));
            }
        }
        
        /// <summary>
        /// Bool defaults go through Boolean's converter, which accepts "True" and "False" in any
        /// letter case.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ApplyNotchFilter {
            get {
                return ((bool)(this["ApplyNotchFilter"]));
            }
        }
        
        /// <summary>
        /// An int default must be a whole number: "50" converts, but "50.0" would not convert to
        /// int.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public int LineFrequency {
            get {
                return ((int)(this["LineFrequency"]));
            }
        }
        
        /// <summary>
        /// An enum default is matched by member name, not by number, so "Speed30" must stay a
        /// member of ECfmAllowedEegSpeedMmSec.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Speed30")]
        public global::CfmUI.DataModel.ECfmAllowedEegSpeedMmSec DefaultEegSpeedMmSec {
            get {
                return ((global::CfmUI.DataModel.ECfmAllowedEegSpeedMmSec)(this["DefaultEegSpeedMmSec"]));
            }
        }
        
        /// <summary>
        /// "AntiAlias" is converted the same way, as a member name of the SmoothingMode enum from
        /// System.Drawing.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AntiAlias")]
        public global::System.Drawing.Drawing2D.SmoothingMode EegGraphSmoothingMode {
            get {
                return ((global::System.Drawing.Drawing2D.SmoothingMode)(this["EegGraphSmoothingMode"]));
            }
        }
        
        /// <summary>
        /// Read as the double 2.0. Like the other application-scoped numbers, it can only be
        /// changed by editing the attribute.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public double LiveEegLatencySec {
            get {
                return ((double)(this["LiveEegLatencySec"]));
            }
        }
        
        /// <summary>
        /// Read as the double 1.0, independently of the latency value above; nothing here ties the
        /// two together.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double LiveEegLatencyMaxDeviationSec {
            get {
                return ((double)(this["LiveEegLatencyMaxDeviationSec"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DisableLowpassFilterInLiveCache {
            get {
                return ((bool)(this["DisableLowpassFilterInLiveCache"]));
            }
        }
        
        /// <summary>
        /// A plain string, returned unchanged as "Value2". Nothing in this class checks it against
        /// a set of allowed values.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Value2")]
        public string DefaultEegScale {
            get {
                return ((string)(this["DefaultEegScale"]));
            }
        }
        
        /// <summary>
        /// Read as the int 1.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int CfmPlaybackPixelsPerStep {
            get {
                return ((int)(this["CfmPlaybackPixelsPerStep"]));
            }
        }
        
        /// <summary>
        /// Read as the int 100. The unit is taken from the name; the class itself stores only the
        /// number.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int CfmPlaybackIntervalMillisec {
            get {
                return ((int)(this["CfmPlaybackIntervalMillisec"]));
            }
        }
        
        /// <summary>
        /// Read as the int 40. This class only supplies the number and does not enforce any length.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        public int MarkerName_MaximumLength {
            get {
                return ((int)(this["MarkerName_MaximumLength"]));
            }
        }
        
        /// <summary>
        /// User-scoped values have a setter that writes through the indexer and marks the value
        /// dirty. Save() writes only dirty user-scoped values to CfmUI.Settings.xml, and on later
        /// starts the stored text replaces the "True" default. Until a value has been saved, or
        /// whenever the file lacks its name, the default applies.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ReportSelect_CrossEeg {
            get {
                return ((bool)(this["ReportSelect_CrossEeg"]));
            }
            // Setting a value changes memory only; the file changes only when Save() runs on this
            // instance.
            set {
                this["ReportSelect_CrossEeg"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ReportSelect_LeftEeg {
            get {
                return ((bool)(this["ReportSelect_LeftEeg"]));
            }
            set {
                this["ReportSelect_LeftEeg"] = value;
            }
        }
        
        /// <summary>
        /// Each report selection is its own entry in the file, saved only when it was set since it
        /// was loaded.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ReportSelect_RightEeg {
            get {
                return ((bool)(this["ReportSelect_RightEeg"]));
            }
            set {
                this["ReportSelect_RightEeg"] = value;
            }
        }
        
        /// <summary>
        /// The four impedance selections are independent bools, each stored under its own name.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ReportSelect_Impedance1 {
            get {
                return ((bool)(this["ReportSelect_Impedance1"]));
            }
            set {
                this["ReportSelect_Impedance1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ReportSelect_Impedance2 {
            get {
                return ((bool)(this["ReportSelect_Impedance2"]));
            }
            set {
                this["ReportSelect_Impedance2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ReportSelect_Impedance3 {
            get {
                return ((bool)(this["ReportSelect_Impedance3"]));
            }
            set {
                this["ReportSelect_Impedance3"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ReportSelect_Impedance4 {
            get {
                return ((bool)(this["ReportSelect_Impedance4"]));
            }
            set {
                this["ReportSelect_Impedance4"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to "True", like every report selection except ReportSelect_Deidentify and
        /// ReportSelect_CompactFormat.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ReportSelect_Markers {
            get {
                return ((bool)(this["ReportSelect_Markers"]));
            }
            set {
                this["ReportSelect_Markers"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ReportSelect_AutomaticBpc {
            get {
                return ((bool)(this["ReportSelect_AutomaticBpc"]));
            }
            set {
                this["ReportSelect_AutomaticBpc"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ReportSelect_AutomaticSeizure {
            get {
                return ((bool)(this["ReportSelect_AutomaticSeizure"]));
            }
            set {
                this["ReportSelect_AutomaticSeizure"] = value;
            }
        }
        
        /// <summary>
        /// The manual and automatic selections are separate settings, so clearing one leaves the
        /// other as it was.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ReportSelect_ManualBpc {
            get {
                return ((bool)(this["ReportSelect_ManualBpc"]));
            }
            set {
                this["ReportSelect_ManualBpc"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ReportSelect_ManualSeizure {
            get {
                return ((bool)(this["ReportSelect_ManualSeizure"]));
            }
            set {
                this["ReportSelect_ManualSeizure"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to "False", unlike most report selections above, which default to "True".
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ReportSelect_Deidentify {
            get {
                return ((bool)(this["ReportSelect_Deidentify"]));
            }
            set {
                this["ReportSelect_Deidentify"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ReportSelect_CompactFormat {
            get {
                return ((bool)(this["ReportSelect_CompactFormat"]));
            }
            set {
                this["ReportSelect_CompactFormat"] = value;
            }
        }
        
        /// <summary>
        /// Parsed by member name from "CSV". A chosen value is saved as its member name, so a
        /// stored name must still be a member of ECfmReportFileType when it is read back.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CSV")]
        public global::CfmShared.Data.ECfmReportFileType ReportSelect_FileType {
            get {
                return ((global::CfmShared.Data.ECfmReportFileType)(this["ReportSelect_FileType"]));
            }
            set {
                this["ReportSelect_FileType"] = value;
            }
        }
        
        /// <summary>
        /// "CurrentWindow" is a member of ECfmExportRegionSelection. Values are stored by name, so
        /// renaming a member of that enum leaves previously stored names unmatched.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CurrentWindow")]
        public ECfmExportRegionSelection ReportSelect_ExportRegion {
            get {
                return ((ECfmExportRegionSelection)(this["ReportSelect_ExportRegion"]));
            }
            set {
                this["ReportSelect_ExportRegion"] = value;
            }
        }
        
        /// <summary>
        /// The six snapshot selections all default to "True" and are saved independently of the
        /// report selections.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SnapshotSelect_Cfm {
            get {
                return ((bool)(this["SnapshotSelect_Cfm"]));
            }
            set {
                this["SnapshotSelect_Cfm"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SnapshotSelect_Eeg {
            get {
                return ((bool)(this["SnapshotSelect_Eeg"]));
            }
            set {
                this["SnapshotSelect_Eeg"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SnapshotSelect_Impedance {
            get {
                return ((bool)(this["SnapshotSelect_Impedance"]));
            }
            set {
                this["SnapshotSelect_Impedance"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SnapshotSelect_Ibi {
            get {
                return ((bool)(this["SnapshotSelect_Ibi"]));
            }
            set {
                this["SnapshotSelect_Ibi"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SnapshotSelect_Info {
            get {
                return ((bool)(this["SnapshotSelect_Info"]));
            }
            set {
                this["SnapshotSelect_Info"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SnapshotSelect_Marker {
            get {
                return ((bool)(this["SnapshotSelect_Marker"]));
            }
            set {
                this["SnapshotSelect_Marker"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to "True", while SnapshotCopy_Deidentify and SnapshotPrint_Deidentify default
        /// to "False". Each is a separate setting, so setting one does not change the others.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ExportTask_Deidentify {
            get {
                return ((bool)(this["ExportTask_Deidentify"]));
            }
            set {
                this["ExportTask_Deidentify"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SnapshotCopy_Deidentify {
            get {
                return ((bool)(this["SnapshotCopy_Deidentify"]));
            }
            set {
                this["SnapshotCopy_Deidentify"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to "False" and is stored like the other user-scoped bools.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SnapshotPrint_Portrait {
            get {
                return ((bool)(this["SnapshotPrint_Portrait"]));
            }
            set {
                this["SnapshotPrint_Portrait"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SnapshotPrint_Deidentify {
            get {
                return ((bool)(this["SnapshotPrint_Deidentify"]));
            }
            set {
                this["SnapshotPrint_Deidentify"] = value;
            }
        }
        
        /// <summary>
        /// This setting has no DefaultSettingValue and is serialized as XML rather than as a
        /// converter string. The provider stores that XML as escaped text inside its setting
        /// element and gets it back unescaped through XElement.Value.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public global::System.Drawing.Printing.PaperSize SnapshotPrint_PaperSize {
            get {
                return ((global::System.Drawing.Printing.PaperSize)(this["SnapshotPrint_PaperSize"]));
            }
            set {
                this["SnapshotPrint_PaperSize"] = value;
            }
        }
        
        /// <summary>
        /// "NoStudy" is matched by name against ECfmUIStateTag. A saved state is written as its
        /// member name, in the same file as the other user-scoped values.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NoStudy")]
        public global::CfmUI.StateMachine.ECfmUIStateTag BedsideSessionUIState {
            get {
                return ((global::CfmUI.StateMachine.ECfmUIStateTag)(this["BedsideSessionUIState"]));
            }
            set {
                this["BedsideSessionUIState"] = value;
            }
        }
        
        /// <summary>
        /// A Guid is converted to and from its string form by its type converter, and that string
        /// is what the file holds.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("00000000-0000-0000-0000-000000000000")]
        public global::System.Guid BedsideSessionId {
            get {
                return ((global::System.Guid)(this["BedsideSessionId"]));
            }
            set {
                this["BedsideSessionId"] = value;
            }
        }
        
        /// <summary>
        /// Setting this to the empty string and saving removes its entry, because the provider
        /// drops empty serialized values. The next read then falls back to the "" default, so both
        /// paths give the same result.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BedsideSessionInfo {
            get {
                return ((string)(this["BedsideSessionInfo"]));
            }
            set {
                this["BedsideSessionInfo"] = value;
            }
        }
        
        /// <summary>
        /// The five session filter flags all default to "False". Each is its own entry in the file.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SessionFilter_PatientOpenEnabled {
            get {
                return ((bool)(this["SessionFilter_PatientOpenEnabled"]));
            }
            set {
                this["SessionFilter_PatientOpenEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SessionFilter_ToolsFilesActiveEnabled {
            get {
                return ((bool)(this["SessionFilter_ToolsFilesActiveEnabled"]));
            }
            set {
                this["SessionFilter_ToolsFilesActiveEnabled"] = value;
            }
        }
        
        /// <summary>
        /// Saved only when set since it was loaded, so a save leaves this entry untouched if only
        /// other flags changed.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SessionFilter_ToolsFilesTrashEnabled {
            get {
                return ((bool)(this["SessionFilter_ToolsFilesTrashEnabled"]));
            }
            set {
                this["SessionFilter_ToolsFilesTrashEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SessionFilter_ToolsArchivingContentEnabled {
            get {
                return ((bool)(this["SessionFilter_ToolsArchivingContentEnabled"]));
            }
            set {
                this["SessionFilter_ToolsArchivingContentEnabled"] = value;
            }
        }
        
        /// <summary>
        /// The last of the filter flags. Like every user-scoped value here, it keeps its stored
        /// text only while that text is not empty.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SessionFilter_ToolsArchivingQueueEnabled {
            get {
                return ((bool)(this["SessionFilter_ToolsArchivingQueueEnabled"]));
            }
            set {
                this["SessionFilter_ToolsArchivingQueueEnabled"] = value;
            }
        }
    }
}
