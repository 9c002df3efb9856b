/*
 * Handles the period while a selected study is being loaded. When loading finishes, it either
 * positions the view at the newest data and moves to navigation, or reports the failure,
 * disconnects and returns to NoStudy. All other behaviour (server events, navigation, scoring,
 * data access) comes from CfmUIStateStudyPresent. The controller calls these methods, passing
 * itself and the study connection.
 */
namespace CfmUI.StateMachine {
    using CfmClient;
    using CfmShared.Data;
    using CfmUI.DataModel;
    using CfmUI.Dialogs;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// State: there is a study existing but it is being loaded right now. Behavior of this class is controlled by 
    /// <see cref="CfmUIStateController"/> object. 
    /// </summary>
    internal class CfmUIStateLoading : CfmUIStateStudyPresent {
        #region Constructor

        internal CfmUIStateLoading() : base(ECfmUIStateTag.Loading) { }

        #endregion Constructor

        #region Event handling

        internal override void OnApplicationExiting(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, FormClosingEventArgs e) {
            // The state changes to ExitingApplication first. The close helper then receives the
            // same tag as its target state.
            cfmUIStateController.ChangeState(ECfmUIStateTag.ExitingApplication);
            HelperCloseStudy(cfmUIStateController, studyConnection, ECfmUIStateTag.ExitingApplication);
        }

        /// <summary>
        /// This differs from the base CfmUIStateStudyPresent version only on success. After the
        /// view is positioned, it also leaves Loading for NotSamplingNavigation.
        /// </summary>
        internal override void ReportLoadingCompleted(CfmUIStateController cfmUIStateController, ECfmLoadingCompletedResult loadingResult,
            Exception loadingException, ICfmStudyWrapper studyConnection) {
            if (loadingResult == ECfmLoadingCompletedResult.Success) {
                // Scrolls to the last timeline pixel and puts the caret at the rightmost visible
                // pixel. For example, a timeline width of 800 moves to pixel 799.
                cfmUIStateController.DataModelControl.MoveToPixel(cfmUIStateController.Data.Timeline.PixelWidth - 1);
                cfmUIStateController.DataModelControl.TryToSetCaret(cfmUIStateController.Data.RightmostVisiblePixel);
                cfmUIStateController.DataModelControl.FireDataModelState();
                cfmUIStateController.ChangeState(ECfmUIStateTag.NotSamplingNavigation);
            } else {
                // A message is shown only for the Error result. Any other non-success result just
                // cleans up silently.
                if (loadingResult == ECfmLoadingCompletedResult.Error) {
                    var messageText = string.Format(Properties.Resources.LoadStudyFailedMessageFormat, loadingException.Message);
                    CfmWizard.ShowSimpleMessage(Properties.Resources.LoadStudyFailedTitle, messageText,
                        cfmUIStateController.OperationMode == ECfmUIOperationMode.AsBedside, cfmUIStateController);
                }

                // Disconnect errors are swallowed so that the data model is always cleared and the
                // state always returns to NoStudy.
                try {
                    if (studyConnection != null && studyConnection.IsConnected) {
                        studyConnection.Disconnect();
                    }
                } catch { /* Do nothing */ }

                cfmUIStateController.DataModelControl.Clear();
                cfmUIStateController.DataModelControl.FireDataModelState();
                cfmUIStateController.ChangeState(ECfmUIStateTag.NoStudy);
            }
        }

        #endregion Event handling
    }
}
