using CfmUI.Forefront;
using CfmUI.StateMachine;

namespace CfmUI.Dialogs
{
    /// <summary>
    /// Bedside edition of the patient window: creating a study here creates and opens a new,
    /// empty study on the current location.
    /// </summary>
    public class CfmDetailsFormPatientBedside : CfmDetailsFormPatient
    {
        public CfmDetailsFormPatientBedside(CfmUIStateController stateController, CfmMain parentControl)
            : base(stateController, parentControl)
        {
        }

        protected override void CreateStudyInContext()
        {
            stateController.CreateStudy();
        }
    }
}
