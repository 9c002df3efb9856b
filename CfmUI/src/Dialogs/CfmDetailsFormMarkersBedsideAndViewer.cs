
/*
 * Two marker detail dialogs that take all their behaviour from CfmDetailsFormMarkers and differ
 * only in the ECfmEventSource value each one returns to the base form.
 */
using CfmShared.Data;

using CfmUI.Properties;
using CfmUI.StateMachine;
using CfmUI.Forefront;

namespace CfmUI.Dialogs
{
    public class CfmDetailsFormMarkersBedside : CfmDetailsFormMarkers
    {
        public CfmDetailsFormMarkersBedside(CfmUIStateController stateController, CfmMain parentControl)
            : base(stateController, parentControl)
        {
        }
        /// <summary>
        /// Returns ECfmEventSource.BesideMachine as this form's source; the constructor only passes
        /// its arguments on to the base.
        /// </summary>
        protected override ECfmEventSource EventSource
        {
            get { return ECfmEventSource.BesideMachine; }
        }
    }

    public class CfmDetailsFormMarkersViewer : CfmDetailsFormMarkers
    {
        public CfmDetailsFormMarkersViewer(CfmUIStateController stateController, CfmMain parentControl)
            : base(stateController, parentControl)
        {
        }
        /// <summary>
        /// Follows the bedside form's pattern but returns ECfmEventSource.Viewer.
        /// </summary>
        protected override ECfmEventSource EventSource
        {
            get { return ECfmEventSource.Viewer; }
        }
    }
}
