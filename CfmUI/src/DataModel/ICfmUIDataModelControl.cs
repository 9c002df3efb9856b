using System;
using System.Drawing.Drawing2D;

using CfmClient;
using CfmShared.Data;
using CfmUI.Forefront;
using CfmUI.Graphs;

namespace CfmUI.DataModel
{
    // an object for handling read and write access to the data of a selected study - for use by the user interface
    public interface ICfmUIDataModelControl
    {
        #region initialization and study selection
        /// <summary>
        /// Has to be called before the other members, with the main frame and the study client that
        /// own the data.
        /// </summary>
        void Initialize(CfmMain mainFrame, ICfmStudyWrapper studyClient);

        CfmStudyInfo SelectedStudyInfo { set; }

        ECfmAllowedEegSpeedMmSec EegTapeSpeed { get; }

        SmoothingMode EegSmoothingMode { get; }

        string CurrentLocationAddressAndPort { get; set; }

        /// <summary>
        /// Only settable here; readers learn of changes through NumberOfExternalConnectionsChanged.
        /// </summary>
        int NumberOfExternalConnections { set; }

        // a way to send the data model state to anyone who needs it
        void FireDataModelState();

        #endregion

        #region write access - add

        // handling of CCM live data with balanced addition and disposal
        // AppendAfter is valid only for non-live data
        bool AddFrame(CfmEventArgsDataFrame e, bool isLiveData, DateTime appendAfter);

        // clear cache and EEG data - some error
        void Clear();

        // reset compensation counter & reset caret, reset offset (for playing back from the time of study startup)
        // called by study presentation SamplingWaitingForFirstSlice
        void PrepareForSampling();

        // this is needed to clean up the cache of live slices, so we don't run out of system memory
        void CleanupLiveCache();

        // set application selected marker
        void SetSelectedMarker(object origin, CfmDiscreteStreamElementEnvelopeMarker marker);

        /// <summary>
        /// The adjustment type sets where the EEG offset goes after the speed change.
        /// </summary>
        void SetEegTapeSpeed(ECfmAllowedEegSpeedMmSec newSpeed, ECfmEegOffsetAdjustmentType offsetAdjustmentType);

        void SetEegSmoothingMode(SmoothingMode newEegSmoothingMode);

        void SetApplyNotchFilter(bool newApplyNotchFilter);

        void FireSettingsInsightChange(bool newValue);

        void FireSettingsBlindaEEGDisplayChange(bool newValue);

        void FireSettingsHistogramContrastChange(int newValue);

        void FireSettingsPatientIdentityChange();

        void FireSettingsDisplayChange();

        // scoring mode
        void SetCompactScoringDisplay(ECfmScoringDisplay newDisplay);

        /// <summary>
        /// Each setter has a matching changed event on the access interface.
        /// </summary>
        void SetScoringMode(ECfmScoringMode mode);

        void SetScoringActiveCfmGraph(CfmGraphCfm cfmGraph);

        void SetScoringActiveTrackIndex(int trackIndex);

        void SetScoringSelectedEvent(CfmDiscreteStreamElementEnvelopeScoringEvent scoringEvent);

        /// <summary>
        /// Only the end is set here; the start of the mark range is set elsewhere.
        /// </summary>
        void SetScoringMarkEndPixel(int pixelPos);

        void SetScoringTracksCurrentGroupIndex(int groupIndex);

        /// <summary>
        /// Maps a scoring track to a stream id; it raises ScoringTrackMappedStreamChanged with the
        /// track index.
        /// </summary>
        void SetScoringTrackMappedStream(int trackIndex, string streamId);

        // this sets the end of the study + it triggers a refresh
        void SetAlertRegistry(CfmAlertItem[] registry);

        // connection with server events arrived
        void OnServerConnectionDiscreteStreamElementCreated(CfmEventArgsDataFrame e);

        void OnServerConnectionDiscreteStreamElementChanged(CfmEventArgsDataFrame e);

        void OnServerConnectionDiscreteStreamElementDeleted(CfmEventArgsDataFrame e);

        void OnServerConnectionSelectedStudyInfoChanged(CfmEventArgsStudyInfo e);

        void OnServerConnectionAlertChanged(CfmEventArgsAlert e);

        void OnServerConnectionStudyBuffersCommited(CfmEventArgsBuffersCommited e);

        void OnServerConnectionNumberOfExternalConnectionsChanged(CfmEventArgsNumberOfExternalConnectionsChanged e);

        #endregion

        #region refresh

        /// <summary>
        /// Call after the display control is resized, so pixel positions are computed again.
        /// </summary>
        void AdjustToCfmControlSizeChange();

        #endregion

        #region read access

        // read access by View - position control only

        // position => pixel offset from to start
        void MoveToPixel(int pixel);

        // set caret, scroll viewport, trigger event
        // return value if the new caret postion is valid
        bool TryToSetCaret(int absolutePixelPosition);

        // set caret to 
        void CenterCfmPixel(int pixelPosition);

        // scroll viewport by one pixel, do not trigger event (called from playback cfm step)
        void MoveOneCfmStep(ECfmDirection direction);

        // scroll viewport by one slice
        void MoveOneCfmSlice(ECfmDirection direction);

        /// <summary>
        /// Jumps to the next element of a stream outside the view, in the given direction.
        /// </summary>
        void MoveToInvisibleDiscreteStreamElement(string streamId, ECfmDirection direction);

        // scroll viewport by one pixel, do not t off the event (called from playback cfm step)
        void PlayCfmStep(ECfmDirection direction, int pixelsPerStep);

        // set new eeg offset for 4 eeg windows
        void DragEeg(int deltaX);

        // display eeg in 'catch up' mode
        void PlayEegStep(ECfmDirection direction);

        // display live eeg
        void PlayLiveEegStep();

        // call before sampling (after connecting to server, when we can get the offset of the study)
        void ResetPlaybackCompensation();

        // set eeg offset so the eeg follows the caret  - for study loading, during sampling on timer tick for latency
        void ResetOffsetsToLiveData();

        // playBack control only
        void FireEndOfPlayback();

        // playBack control only
        void FirePlaybackStartedOrStopped(bool isStart);
        #endregion
    }
}
